/*
 * Keeps the action lists: named groups of actions, each action aimed at one kind of record
 * (DestinationType). LoadActions reads every group file from the actions folder into the presets,
 * keyed by the group's command. AddActionsToMenu adds a group that is not there yet and writes it
 * to its own file in that folder, through ActionManagerExporter's XML form. buildMenu and
 * buildMenuGroup make the actions and groups that the main window adds on start; a group is run
 * by its command (a hot key or a menu).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using App2;
using FMRTE_Framework.ActionsCenter.XML;
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework.ActionsCenter
{
	/// <summary>
	/// The kind of record an action is aimed at; PLAYER is the other name some pages use for
	/// Player.
	/// </summary>
	public enum DestinationType
	{
		Player,
		Staff,
		Club,
		City,
		Nation,
		FMRedit,
		PLAYER = Player
	}

	/// <summary>
	/// One action: the record kind, the member it works on and the two texts that go with it.
	/// </summary>
	public class FMAction
	{
		public DestinationType Destination { get; set; }

		public string Property { get; set; }

		public string Value { get; set; }

		public string Argument { get; set; }
	}

	public class ActionList : List<FMAction>
	{
	}

	internal static partial class ActionManager
	{
		private static Dictionary<string, ActionManagerExporter> presets = new Dictionary<string, ActionManagerExporter>();

		private static string actionsFolder = "";

		public static Dictionary<string, ActionManagerExporter> AvailablePresets
		{
			get { return presets; }
		}

		/// <summary>
		/// Replaces the presets with the groups found in the folder; a missing folder leaves none.
		/// </summary>
		public static void LoadActions(string folder)
		{
			actionsFolder = folder;
			presets.Clear();
			if (!Directory.Exists(folder))
				return;
			XmlSerializer serializer = new XmlSerializer(typeof(ActionManagerExporter));
			foreach (string file in Directory.GetFiles(folder, "*.xml"))
			{
				using (StreamReader reader = new StreamReader(file))
				{
					ActionManagerExporter group = (ActionManagerExporter)serializer.Deserialize(reader);
					presets[group.Command] = group;
				}
			}
		}

		/// <summary>
		/// The commands of the groups that hold an action for the destination, under each
		/// group's category.
		/// </summary>
		public static Dictionary<string, List<string>> GetDestinationsList(DestinationType destination) => GetDefinedActions(destination);

		public static bool ContainsKey(string command)
		{
			return presets.ContainsKey(command);
		}

		public static FMAction buildMenu(DestinationType destination, string property, string value, string argument)
		{
			return new FMAction { Destination = destination, Property = property, Value = value, Argument = argument };
		}

		public static ActionManagerExporter buildMenuGroup(string command, string category, bool registered, ActionList actions)
		{
			return new ActionManagerExporter(command, category, registered, actions);
		}

		/// <summary>
		/// The records a shortcut's or the main window's menu command acts on: the main window
		/// sets it to give the record of its open tab.
		/// </summary>
		internal static Func<IEnumerable<BaseObject>> OpenRecords;

		/// <summary>
		/// Runs the group kept under the command (a shortcut's or the main window's menu) on the
		/// main window's open record. A command with no group runs nothing.
		/// </summary>
		public static void RunCommand(string command)
		{
			if (OpenRecords != null)
				foreach (BaseObject record in OpenRecords())
					Run(command, Destination(record), new[] { record });
		}

		private static DestinationType Destination(BaseObject record)
		{
			if (record is Player) return DestinationType.Player;
			if (record is Staff) return DestinationType.Staff;
			if (record is Club) return DestinationType.Club;
			if (record is City) return DestinationType.City;
			if (record is Nation) return DestinationType.Nation;
			return DestinationType.FMRedit;
		}

		/// <summary>
		/// Runs the group kept under the command on the given records: each of its actions for
		/// the destination sets the member its path names to the action's value. Gives the
		/// command, or "" when no group is kept under it.
		/// </summary>
		internal static string Run(string command, DestinationType destination, IEnumerable<BaseObject> records)
		{
			ActionManagerExporter group;
			if (command == null || !presets.TryGetValue(command, out group))
				return "";
			foreach (BaseObject record in records)
				foreach (FMAction action in group.Actions.FindAll(a => a.Destination == destination))
				{
					object owner;
					PropertyInfo property = record.FindProperty(action.Property, out owner);
					if (property != null && property.CanWrite)
						property.SetValue(owner, Convert.ChangeType(action.Value, property.PropertyType), null);
				}
			return command;
		}

		/// <summary>
		/// Gives false, and writes nothing, when a group with the same command is already there.
		/// The menu is the caption the group is shown under; the group file does not keep it.
		/// </summary>
		public static bool AddActionsToMenu(string menu, ActionManagerExporter group)
		{
			if (presets.ContainsKey(group.Command))
				return false;
			presets.Add(group.Command, group);
			Directory.CreateDirectory(actionsFolder);
			using (StreamWriter writer = new StreamWriter(Path.Combine(actionsFolder, group.Command + ".xml")))
				new XmlSerializer(typeof(ActionManagerExporter)).Serialize(writer, group);
			return true;
		}
	}
}
