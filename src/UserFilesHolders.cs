/*
 * Small shared members that the user's files call: the backup list, its records and settings,
 * the hot-key store, the action lists and the player report. Getters and setters reach the real
 * members of the object they are given; static slots hold a value until code assigns another.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using FMRTE_Framework.BackupManager;
using FMRTE_Framework.GameObjects;
using Manager = FMRTE_Framework.BackupManager.BackupManager;

namespace App2
{
	/// <summary>
	/// What a BackupManager is built with; the manager keeps it and asks nothing of it.
	/// </summary>
	internal interface INameResolver
	{
	}

	// The backup manager and its settings.
	internal sealed class NullNameResolver
	{
		internal static INameResolver Value;
	}
	internal sealed class BackupManagerWithResolverFactory
	{
		internal static Manager Invoke(INameResolver resolver) => new Manager(resolver);
	}
	internal sealed class BackupManagerFactory
	{
		internal static Manager Invoke() => new Manager();
	}
	internal sealed class BackupManagerCaster
	{
		internal static Manager Cast(object value) => (Manager)value;
	}
	internal sealed class BackupManagerTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(Manager).TypeHandle;
	}
	internal sealed class BackupFilesSetter
	{
		internal static void Invoke(Manager manager, List<SaveGameBackup> files) => manager.Files = files;
	}
	internal sealed class BackupFilesReader
	{
		internal static List<SaveGameBackup> Invoke(Manager manager) => manager.Files;
		internal static List<SaveGameBackup> Call(Manager manager) => manager.Files;
	}
	internal sealed class BackupActiveReader
	{
		internal static bool Invoke(Manager manager) => manager.Active;
	}
	internal sealed class CustomSavePathReader
	{
		internal static string Invoke(Manager manager) => manager.CustomSaveGamePath;
	}
	internal sealed class BackupsToKeepReader
	{
		internal static byte Invoke(Manager manager) => manager.NumberOfVersionsToKeep;
	}
	internal sealed class StoreOnSamePathReader
	{
		internal static bool Invoke(Manager manager) => manager.StoreFilesOnSamePath;
	}

	// One backup record.
	internal sealed class SaveGameBackupFactory
	{
		internal static SaveGameBackup Invoke() => new SaveGameBackup();
	}
	internal sealed class BackupFilePathSetter
	{
		internal static void Call(SaveGameBackup backup, string path) => backup.FilePath = path;
	}
	internal sealed class SaveBackupFilePathReader
	{
		internal static string Call(SaveGameBackup backup) => backup.FilePath;
	}
	internal sealed class BackupFileSizeSetter
	{
		internal static void Call(SaveGameBackup backup, long size) => backup.FileSize = size;
	}
	internal sealed class BackupHashSetter
	{
		internal static void Call(SaveGameBackup backup, string hash) => backup.Hash = hash;
	}
	internal sealed class SingletonSixtySeven
	{
		internal static void Call(SaveGameBackup backup, string algorithm) => backup.HashAlgorithm = algorithm;
	}
	internal sealed class BackupFmrteVersionSetter
	{
		internal static void Call(SaveGameBackup backup, string version) => backup.FmrteVersion = version;
	}
	internal sealed class BackupSaveGameIdSetter
	{
		internal static void Call(SaveGameBackup backup, int saveGameId) => backup.SaveGameId = saveGameId;
	}
	internal sealed class BackupSaveGameIdReader
	{
		internal static int Call(SaveGameBackup backup) => backup.SaveGameId;
	}
	internal sealed class SaveBackupDateSetter
	{
		internal static void Call(SaveGameBackup backup, DateTime date) => backup.Date = date;
	}
	internal sealed class BackupChangesListSetter
	{
		internal static void Invoke(SaveGameBackup backup, List<string> changes) => backup.ChangesList = changes;
		internal static void Call(SaveGameBackup backup, List<string> changes) => backup.ChangesList = changes;
	}

	// The player report (SaveExporter): the values it prints and reads back.
	internal sealed partial class PersonNationReader
	{
		internal static Nation Get(Person person) => person.Nation;
	}
	internal sealed partial class NationAndClubNameReader
	{
		internal static string Get(Nation nation) => nation.Name;
	}
	internal sealed partial class PersonBirthDateReader
	{
		internal static DateTime Get(Person person) => person.DateOfBirth;
	}
	internal sealed partial class ExportFirstNameReader
	{
		internal static string Get(Person person) => person.FirstName;
	}
	internal sealed partial class ExportSecondNameReader
	{
		internal static string Get(Person person) => person.SecondName;
	}
	internal sealed partial class ExportCommonNameReader
	{
		internal static string Get(Person person) => person.CommonName;
	}
	internal sealed partial class PersonLanguageCountReader
	{
		internal static int Get(Person person) => person.LanguageCount;
	}
	internal sealed partial class PlayerTeamIdReader
	{
		internal static byte Get(Player player) => player.TeamID;
	}
	internal sealed partial class PlayerLocIdReader
	{
		internal static byte Get(Player player) => player.LocID;
	}
	// The player filter reads these four as the rating, score, level and tenure bands.
	internal sealed partial class SalaryRatAndStaffByteReader
	{
		internal static short Get(Player player) => player.Rat;
	}
	internal sealed partial class RatingFormAndStaffByteAltReader
	{
		internal static short Get(Player player) => player.Form;
	}
	internal sealed partial class PlayerRecLevelReader
	{
		internal static short Get(Player player) => player.RecLevel;
	}
	internal sealed partial class PlayerActiveLengthReader
	{
		internal static short Get(Player player) => player.ActiveLength;
	}
	internal sealed partial class PlayerForTypeReader
	{
		internal static short Get(Player player) => player.forType;
	}
	internal sealed partial class PlayerUniqueIdReader
	{
		internal static long Get(Player player) => player.UniqueId;
	}
	internal sealed partial class BestPositionName
	{
		/// <summary>
		/// The name of the position the player is rated highest at; the first of equal ratings wins.
		/// </summary>
		internal static string Get(Positions positions)
		{
			PropertyInfo best = null;
			foreach (PropertyInfo position in typeof(Positions).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (best == null || (sbyte)position.GetValue(positions, null) > (sbyte)best.GetValue(positions, null))
					best = position;
			return best?.Name;
		}
	}
	internal sealed class XmlNodeCaster
	{
		internal static XmlNode CastToXmlNode(object value) => (XmlNode)value;
	}

	// TextFormatter's other part and the helpers it calls, which the subscriptions and the
	// player report's currency label go through.
	internal sealed partial class TextFormatter
	{
		/// <summary>
		/// The form Normalize and NormalizeInput pass to: with lastPart, only the text after the
		/// last separator goes through the format (FormatLastPart); else the whole text does
		/// (ApplyFormat).
		/// </summary>
		public static string Normalize(string input, bool lastPart) => lastPart ? FormatLastPart(input) : ApplyFormat(input);
	}
	internal sealed class CharArrayFactory
	{
		internal static char[] CreateCharArray(int length) => new char[length];
	}
	internal sealed class StringArrayLengthHelper
	{
		internal static int GetLength(string[] values) => values.Length;
	}

	internal static partial class SaveExporter
	{
		/// <summary>
		/// Reads one node of an exported report back into the player: each group under Rulers
		/// into the attribute object of the player whose type it is named after, and Behaviour
		/// into the positions. Records and History describe the player and are not read back;
		/// nodes that are not elements are skipped.
		/// </summary>
		private static void ImportNode(Player player, XmlNode node)
		{
			if (node.NodeType != XmlNodeType.Element)
				return;
			object[] groups = { GoalkeepingGroupOfPlayer.Get(player), PlayerSkillList.Get(player), PlayerMentalAttributesReader.Get(player), PhysicalGroupOfPlayer.Get(player), PlayerCityList.Get(player), PersonalityGroupOfPlayer.Get(player) };
			foreach (XmlNode section in node.ChildNodes)
			{
				if (section.Name == "Rulers")
				{
					foreach (XmlNode group in section.ChildNodes)
						ImportValues(Array.Find(groups, g => g.GetType().Name == group.Name), group);
				}
				else if (section.Name == "Behaviour")
					ImportValues(PositionsAndPlayerStaticCopy.Get(player), section);
			}
		}

		/// <summary>
		/// Only the values the group's own type declares are set, so the record's address is
		/// never taken from the file.
		/// </summary>
		private static void ImportValues(object target, XmlNode group)
		{
			if (target == null)
				return;
			foreach (XmlNode element in group.ChildNodes)
			{
				PropertyInfo property = target.GetType().GetProperty(element.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				XmlAttribute value = element.Attributes?["value"];
				if (property != null && property.CanWrite && value != null)
					property.SetValue(target, Convert.ChangeType(value.Value, property.PropertyType), null);
			}
		}
	}
}
