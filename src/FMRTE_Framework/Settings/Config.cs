/*
 * The program's settings, kept as XML in the settings file that AppPaths.SettingsFilePath names.
 * LoadConfig reads the file (or the one a caller names) when it exists and otherwise starts from
 * new settings; Save writes them back there.
 */
using System.IO;
using System.Xml.Serialization;
using App2;

namespace FMRTE_Framework.Settings
{
	public sealed class Config
	{
		/// <summary>
		/// The unit that distances are shown in; the settings page lists the units to choose from.
		/// </summary>
		public int DistanceUnit { get; set; }

		/// <summary>
		/// What a stored attribute value is divided by for display, and multiplied by on the way back.
		/// </summary>
		public int AttributeFactor { get; set; }

		/// <summary>
		/// The online service's base address; it points at this machine, where the service's
		/// stand-in listens.
		/// </summary>
		public string ServiceAddress { get; set; } = "http://127.0.0.1:8731/";

		/// <summary>
		/// When set, the licence code and the loaders write extra lines to the log.
		/// </summary>
		public bool DebugMode { get; set; }

		/// <summary>
		/// When the licence was last loaded or checked with the server; ScheduleCheck measures the
		/// next check from it.
		/// </summary>
		public System.DateTime LastLicenseCheck { get; set; }

		/// <summary>
		/// The currencies the user keeps (the currency dialog adds and edits them) and the one that
		/// money amounts are shown in.
		/// </summary>
		public System.Collections.Generic.List<FMRTE_Core.Managers.Currency> Currencies { get; set; } = new System.Collections.Generic.List<FMRTE_Core.Managers.Currency>();

		public FMRTE_Core.Managers.Currency Currency { get; set; }

		/// <summary>
		/// The period that wages are shown per (an EnumWages); the settings page lists the units to
		/// choose from.
		/// </summary>
		public int WageUnit { get; set; }

		/// <summary>
		/// The file name of the chosen language, in the languages folder under the program's folder.
		/// </summary>
		public string Language { get; set; }

		public System.Collections.Generic.List<string> Shortlists { get; set; } = new System.Collections.Generic.List<string>();

		public System.Collections.Generic.List<string> LastParsedPages { get; set; } = new System.Collections.Generic.List<string>();

		public System.Collections.Generic.List<string> ClubColumnOrder { get; set; } = new System.Collections.Generic.List<string>();

		public System.Collections.Generic.List<string> PlayerColumnOrder { get; set; } = new System.Collections.Generic.List<string>();

		public System.Collections.Generic.List<string> StaffColumnOrder { get; set; } = new System.Collections.Generic.List<string>();

		public System.Collections.Generic.List<string> NationColumnOrder { get; set; } = new System.Collections.Generic.List<string>();

		/// <summary>
		/// The main window's place and size when it was last closed (the restored bounds when it
		/// was maximized), whether it was maximized, and its sound volume.
		/// </summary>
		public double WindowTop { get; set; }

		public double WindowLeft { get; set; }

		public double WindowHeight { get; set; }

		public double WindowWidth { get; set; }

		public bool WindowMaximized { get; set; }

		public double Volume { get; set; }

		/// <summary>
		/// When the program last looked for an update; the main window looks again once enough
		/// days have passed.
		/// </summary>
		public System.DateTime LastUpdateCheck { get; set; }

		/// <summary>
		/// The newest version the online service named at the last update check; none until one
		/// is named.
		/// </summary>
		public string LatestVersion { get; set; }

		/// <summary>
		/// The ignore-list page's hidden languages and staff, by the names shown, in the user's
		/// order, and whether the lists are in use.
		/// </summary>
		public System.Collections.Generic.List<string> IgnoredLanguages { get; set; } = new System.Collections.Generic.List<string>();

		public System.Collections.Generic.List<string> IgnoredStaff { get; set; } = new System.Collections.Generic.List<string>();

		public bool IgnoreListEnabled { get; set; }

		/// <summary>
		/// The ten search option boxes of the main window, in the order of their boxes.
		/// </summary>
		public bool SearchOption1 { get; set; }

		public bool SearchOption2 { get; set; }

		public bool SearchOption3 { get; set; }

		public bool SearchOption4 { get; set; }

		public bool SearchOption5 { get; set; }

		public bool SearchOption6 { get; set; }

		public bool SearchOption7 { get; set; }

		public bool SearchOption8 { get; set; }

		public bool SearchOption9 { get; set; }

		public bool SearchOption10 { get; set; }

		/// <summary>
		/// The columns of the club's player list, by member name, in their order.
		/// </summary>
		public System.Collections.Generic.List<string> PlayerListColumns { get; set; }

		/// <summary>
		/// Whether the start-up notice is shown; the notice's "don't show" box turns it off.
		/// </summary>
		public bool StartupNotice { get; set; } = true;

		public System.Collections.Generic.List<string> PlayerColumns { get; set; } = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Whether the language page asks before it adds languages; its "do not ask again" box
		/// turns it off.
		/// </summary>
		public bool AskBeforeLanguageChange { get; set; } = true;

		/// <summary>
		/// Whether removing a club's affiliation asks first; the question's "don't ask again" box
		/// turns it off.
		/// </summary>
		public bool WarnOnAffiliationRemoval { get; set; } = true;

		/// <summary>
		/// The game's manager folder, under which the kit editor finds the kit images.
		/// </summary>
		public string ManagerFolder { get; set; }

		/// <summary>
		/// The IDs of the clubs whose custom kits are switched on.
		/// </summary>
		public System.Collections.Generic.List<int> CustomKitClubs { get; set; } = new System.Collections.Generic.List<int>();

		internal void Save(string path = null)
		{
			path = path ?? AppPaths.SettingsFilePath;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			using (FileStream stream = File.Create(path))
				new XmlSerializer(typeof(Config)).Serialize(stream, this);
		}
	}
}

namespace FMRTE_Framework.Settings
{
	/// <summary>
	/// The units the settings page offers for distances and wages; their values come from the
	/// settings page's own constants.
	/// </summary>
	public enum EnumDistance
	{
	}

	public enum EnumWages
	{
	}
}

namespace App2
{
	internal sealed class ConfigFileLoader
	{
		internal static FMRTE_Framework.Settings.Config LoadConfig(string path = null)
		{
			path = path ?? AppPaths.SettingsFilePath;
			if (!File.Exists(path))
				return new FMRTE_Framework.Settings.Config();
			using (FileStream stream = File.OpenRead(path))
				return (FMRTE_Framework.Settings.Config)new XmlSerializer(typeof(FMRTE_Framework.Settings.Config)).Deserialize(stream);
		}
	}
}
