/*
 * Keeps the action lists: named groups of actions, each action aimed at one kind of record
 * (DestinationType). LoadActions reads every group file from the actions folder into the presets,
 * keyed by the group's command. AddActionsToMenu adds a group that is not there yet and writes it
 * to its own file in that folder, through ActionManagerExporter's XML form. buildMenu and
 * buildMenuGroup make the actions and groups that the main window adds on start; a group is run
 * by its command (a hot key or a menu).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using App2;
using FMRTE_Framework.ActionsCenter.XML;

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
		public static Dictionary<string, List<string>> GetDestinationsList(DestinationType destination)
		{
			Dictionary<string, List<string>> commands = new Dictionary<string, List<string>>();
			foreach (ActionManagerExporter group in presets.Values)
			{
				if (group.Actions.Exists(action => action.Destination == destination))
				{
					if (!commands.ContainsKey(group.Category))
						commands[group.Category] = new List<string>();
					commands[group.Category].Add(group.Command);
				}
			}
			return commands;
		}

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
		/// Runs the group kept under the command (a shortcut's or a menu's): each action sets the
		/// member it names to its value on every loaded record of its kind. A command with no group
		/// runs nothing.
		/// </summary>
		public static void c790086e2a096e17d8cf7f1ebec5412c0(string command)
		{
			ActionManagerExporter group;
			if (command == null || !presets.TryGetValue(command, out group))
				return;
			foreach (FMAction action in group.Actions)
			{
				foreach (object record in Records(action.Destination))
				{
					PropertyInfo member = record.GetType().GetProperty(action.Property);
					if (member != null && member.CanWrite)
						member.SetValue(record, TypeDescriptor.GetConverter(member.PropertyType).ConvertFromInvariantString(action.Value));
				}
			}
		}

		private static IEnumerable Records(DestinationType destination)
		{
			switch (destination)
			{
				case DestinationType.Player: return (IEnumerable)GameDatabase.Players ?? new object[0];
				case DestinationType.Staff: return (IEnumerable)GameDatabase.Staff ?? new object[0];
				case DestinationType.Club: return (IEnumerable)GameDatabase.Clubs ?? new object[0];
				case DestinationType.City: return (IEnumerable)GameDatabase.Cities ?? new object[0];
				case DestinationType.Nation: return (IEnumerable)GameDatabase.Nations ?? new object[0];
				default: return new object[0];
			}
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
