/*
 * Small members that the settings pages, the hot-key store and the wonderkid generator's
 * configuration call by name: the readers and setters of a generator probability set's six band
 * thresholds, the readers of the generator file's probability sets and per-position lists, and
 * the hot-key store's handler that runs the shortcut's preset. Getters and setters reach the real
 * members of the object they are given; static slots hold a value until code assigns another.
 */
using System.Collections.Generic;
using FMRTE_Framework.ActionsCenter;
using FMRTE_Framework.WonderKid_Generator;

namespace App2
{
	public static partial class HotKeyStorage
	{
		/// <summary>
		/// A pressed shortcut runs the action group kept under its command.
		/// </summary>
		internal static void OnHotKeyPressed(HotKey hotKey)
		{
			// hotKey must not be null, since its Command is read before RunCommand is called;
			// whatever RunCommand throws goes back to the code that raised the key press.
			ActionManager.RunCommand(hotKey.Command);
		}
	}

	// The band thresholds, in the order PickPosition checks them.
	internal sealed partial class ThresholdBand1 { internal static byte Invoke(GeneratorProbability p) => p.Band1; }
	/// <summary>
	/// Each band reader returns the stored byte unchanged, so a threshold always lies between 0 and
	/// 255; no reader compares a band with its neighbours.
	/// </summary>
	internal sealed class ThresholdBand2 { internal static byte Invoke(GeneratorProbability p) => p.Band2; }
	internal sealed class ThresholdBand3 { internal static byte Invoke(GeneratorProbability p) => p.Band3; }
	internal sealed class ThresholdBand4 { internal static byte Invoke(GeneratorProbability p) => p.Band4; }
	internal sealed class ThresholdBand5 { internal static byte Invoke(GeneratorProbability p) => p.Band5; }
	internal sealed class ThresholdBand6 { internal static byte Invoke(GeneratorProbability p) => p.Band6; }

	// Their setters, in the same order.
	internal sealed class ThresholdBand1Setter { internal static void Invoke(GeneratorProbability p, byte value) => p.Band1 = value; }
	/// <summary>
	/// Each setter stores its value alone, without checking it against the other bands, so after a
	/// set the six bands may no longer rise from first to sixth.
	/// </summary>
	internal sealed class ThresholdBand2Setter { internal static void Invoke(GeneratorProbability p, byte value) => p.Band2 = value; }
	internal sealed class ThresholdBand3Setter { internal static void Invoke(GeneratorProbability p, byte value) => p.Band3 = value; }
	internal sealed class ThresholdBand4Setter { internal static void Invoke(GeneratorProbability p, byte value) => p.Band4 = value; }
	internal sealed class ThresholdBand5Setter { internal static void Invoke(GeneratorProbability p, byte value) => p.Band5 = value; }
	internal sealed class ThresholdBand6Setter { internal static void Invoke(GeneratorProbability p, byte value) => p.Band6 = value; }

	// The generator file's probability sets.
	internal sealed class MainProbabilitiesReader { internal static GeneratorProbability Invoke(WonderKidXMLFormat f) => f.MainProbabilities; }
	/// <summary>
	/// ProbabilityReaderB returns the backup set, the second of the file's three probability sets.
	/// </summary>
	internal sealed class ProbabilityReaderB { internal static GeneratorProbability Invoke(WonderKidXMLFormat f) => f.BackupProbabilities; }
	/// <summary>
	/// The reserve set is the third; like the other two, it is returned as the file holds it, null
	/// included.
	/// </summary>
	internal sealed class ReserveProbabilitiesReader { internal static GeneratorProbability Invoke(WonderKidXMLFormat f) => f.ReserveProbabilities; }

	// The primary lists, first to twelfth.
	internal sealed class PrimaryListReader1 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary1; }
	/// <summary>
	/// The number in each reader's name matches the list it reads, so PrimaryListReader7 returns
	/// Primary7; a list the file never set comes back as whatever the property holds.
	/// </summary>
	internal sealed class PrimaryListReader2 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary2; }
	internal sealed class PrimaryListReader3 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary3; }
	internal sealed class PrimaryListReader4 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary4; }
	internal sealed class PrimaryListReader5 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary5; }
	internal sealed class PrimaryListReader6 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary6; }
	internal sealed class PrimaryListReader7 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary7; }
	internal sealed class PrimaryListReader8 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary8; }
	internal sealed class PrimaryListReader9 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary9; }
	internal sealed class PrimaryListReader10 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary10; }
	internal sealed class PrimaryListReader11 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary11; }
	internal sealed class PrimaryListReader12 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Primary12; }

	// The secondary lists, first to twelfth.
	internal sealed class SecondaryListReader1 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary1; }
	/// <summary>
	/// The same numbering holds here, so SecondaryListReader7 returns Secondary7, never a primary
	/// list.
	/// </summary>
	internal sealed class SecondaryListReader2 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary2; }
	internal sealed class SecondaryListReader3 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary3; }
	internal sealed class SecondaryListReader4 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary4; }
	internal sealed class SecondaryListReader5 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary5; }
	internal sealed class SecondaryListReader6 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary6; }
	internal sealed class SecondaryListReader7 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary7; }
	internal sealed class SecondaryListReader8 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary8; }
	internal sealed class SecondaryListReader9 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary9; }
	internal sealed class SecondaryListReader10 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary10; }
	internal sealed class SecondaryListReader11 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary11; }
	internal sealed class SecondaryListReader12 { internal static List<string> Invoke(WonderKidXMLFormat f) => f.Secondary12; }

	/// <summary>
	/// The folder of the theme files, beside Themes/colorful.xaml that the main window loads.
	/// </summary>
	internal sealed class FixedDirs
	{
		/// <summary>
		/// The trailing slash lets SettingsWindow.load append this to the program folder with
		/// Path.Combine; the field is not readonly, so any assignment changes the folder that every
		/// later load lists.
		/// </summary>
		internal static string css = "Themes/";
	}

	internal sealed partial class SkinNameAndGameFileVersionReader
	{
		/// <summary>
		/// The theme is the skin chosen on the settings page.
		/// </summary>
		internal static string GetThemeName() => SkinHolder.CurrentSkin?.Name;
	}

	/// <summary>
	/// Sends a message to the report log at warning level.
	/// </summary>
	internal sealed class ReportLogWarner
	{
		/// <summary>
		/// config is not read; only the message reaches the log.
		/// </summary>
		internal static void Write(FMRTE_Framework.Settings.Config config, string message) => LoggingConfigurator.ReportLogger.Warn(message);
	}

	/// <summary>
	/// Gives the stadium that the given stadium names as its nearby one.
	/// </summary>
	internal sealed class NearbyStadiumReader
	{
		/// <summary>
		/// stadium must not be null, since its method is called directly.
		/// </summary>
		internal static FMRTE_Framework.GameObjects.Stadium Invoke(FMRTE_Framework.GameObjects.Stadium stadium) => stadium.getNearbyStadium();
	}

	/// <summary>
	/// Creates the main window's delegate cache.
	/// </summary>
	internal sealed class DelegateCacheFactory
	{
		/// <summary>
		/// Each call builds a new cache, so two callers never share one through this factory.
		/// </summary>
		internal static MainWindow4.DelegateCache Create() => new MainWindow4.DelegateCache();
	}

	// The settings page's construction, readers and slots.
	internal sealed class SettingsWindowInitializer
	{
		/// <summary>
		/// InitializeComponent loads the page's markup and connects its named controls, so the
		/// page's controls can only be used after this has run.
		/// </summary>
		internal static void Invoke(SettingsWindow page) => page.InitializeComponent();
	}

	internal sealed class SettingsLanguageCollectionReader
	{
		/// <summary>
		/// This is the same collection that SettingsWindow.load clears and refills, so what a
		/// caller reads here changes with each load.
		/// </summary>
		internal static System.Collections.ObjectModel.ObservableCollection<SettingsWindow.LanguageInfo> Invoke(SettingsWindow page) => page.LangCollection;
	}

	/// <summary>
	/// LangName is the text that the language box and the ignore-list tree headers show.
	/// </summary>
	internal sealed class LanguageNameReader { internal static string Invoke(SettingsWindow.LanguageInfo info) => info.LangName; }
	internal sealed class LanguageAuthorReader { internal static string Invoke(SettingsWindow.LanguageInfo info) => info.Author; }
	internal sealed class LanguageInfoVersionReader { internal static string Invoke(SettingsWindow.LanguageInfo info) => info.Version; }
	/// <summary>
	/// FileName is the full path from the folder listing; save and SetLangFile keep only its last
	/// part, by Path.GetFileName.
	/// </summary>
	internal sealed class LanguageInfoFileNameReader { internal static string Invoke(SettingsWindow.LanguageInfo info) => info.FileName; }

	/// <summary>
	/// A skin's name is also what GetThemeName returns once that skin is current.
	/// </summary>
	internal sealed class SkinNameReader { internal static string Invoke(FMRTE_GUI.Pages.SkinInfo skin) => skin.Name; }
	internal sealed class SkinDescriptionReader { internal static string Invoke(FMRTE_GUI.Pages.SkinInfo skin) => skin.Description; }
	internal sealed class SkinVersionReader { internal static string Invoke(FMRTE_GUI.Pages.SkinInfo skin) => skin.Version; }

	/// <summary>
	/// Reads when the update check last ran.
	/// </summary>
	internal sealed class ConfigLastUpdateCheckReader
	{
		/// <summary>
		/// RunUpdateCheck sets this to DateTime.Now, in local time, on success and on failure
		/// alike.
		/// </summary>
		internal static System.DateTime Invoke(FMRTE_Framework.Settings.Config config) => config.LastUpdateCheck;
	}

	/// <summary>
	/// Up to date: the last check named no version, or this one.
	/// </summary>
	internal sealed class NoNewerVersionCheck
	{
		/// <summary>
		/// The comparison is an exact string match: null or "" gives true, a value equal to
		/// AssemblyVersion gives true, and any other value, even an older version, gives false.
		/// </summary>
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => string.IsNullOrEmpty(config.LatestVersion) || config.LatestVersion == AppPaths.AssemblyVersion;
	}

	internal sealed class ConfigLatestVersionReader
	{
		/// <summary>
		/// Returns the raw answer of the last successful check, which may be null or empty.
		/// </summary>
		internal static string Invoke(FMRTE_Framework.Settings.Config config) => config.LatestVersion;
	}

	internal sealed class WindowHeightReader
	{
		/// <summary>
		/// Returns the stored height as it is, without any bounds check against the screen.
		/// </summary>
		internal static double Invoke(FMRTE_Framework.Settings.Config config) => config.WindowHeight;
	}

	internal sealed partial class WindowWidthReader
	{
		/// <summary>
		/// Returns the stored width as it is, paired with the height reader above.
		/// </summary>
		internal static double Invoke(FMRTE_Framework.Settings.Config config) => config.WindowWidth;
	}

	/// <summary>
	/// Puts every setting back to the value a new configuration starts with.
	/// </summary>
	internal sealed class SettingsResetHolder
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config)
		{
			// A new configuration supplies the starting values, so whatever its constructor and
			// initialisers set becomes the reset value.
			FMRTE_Framework.Settings.Config defaults = new FMRTE_Framework.Settings.Config();
			// GetProperties lists only public properties, and CanWrite skips read-only ones; a
			// setting whose value is a list receives the defaults object's own list. The reset
			// stays in the object given, since nothing here writes it out.
			foreach (System.Reflection.PropertyInfo setting in typeof(FMRTE_Framework.Settings.Config).GetProperties())
				if (setting.CanWrite)
					setting.SetValue(config, setting.GetValue(defaults));
		}
	}

	/// <summary>
	/// Loads the page again, from the record given.
	/// </summary>
	internal sealed partial class SingletonHolder66
	{
		/// <summary>
		/// SettingsWindow.load ignores ptr and rebuilds its boxes, so for that page any value gives
		/// the same reload.
		/// </summary>
		internal static void Invoke(PageBase page, uint ptr) => page.load(ptr);
	}

	internal sealed class FontFamilyCast
	{
		/// <summary>
		/// A value of another type throws InvalidCastException, while null comes back as null.
		/// </summary>
		internal static System.Windows.Media.FontFamily ToFontFamily(object value) => (System.Windows.Media.FontFamily)value;
	}

	internal sealed class SkinInfoTypeAccess
	{
		/// <summary>
		/// Gives the runtime handle of the skin description type.
		/// </summary>
		internal static System.RuntimeTypeHandle GetTypeHandle() => typeof(FMRTE_GUI.Pages.SkinInfo).TypeHandle;
	}

	// The ignore-list page's construction and the lists it keeps with the configuration.
	internal sealed class IgnoreListPageInitializer
	{
		/// <summary>
		/// The ignore-list page's controls exist only after this call.
		/// </summary>
		internal static void Initialize(IgnoreListPage page) => page.InitializeComponent();
	}

	internal sealed class IgnoredLanguagesReader
	{
		/// <summary>
		/// Returns the ignored language names kept with the configuration.
		/// </summary>
		internal static List<string> Invoke(FMRTE_Framework.Settings.Config config) => config.IgnoredLanguages;
	}

	internal sealed class IgnoredStaffReader
	{
		/// <summary>
		/// These are the names that BuildIgnoreList takes from the staff list box.
		/// </summary>
		internal static List<string> Invoke(FMRTE_Framework.Settings.Config config) => config.IgnoredStaff;
	}

	internal sealed class ConfigIgnoredLanguagesSetter
	{
		/// <summary>
		/// The list given replaces the kept one: an empty list clears the ignore list, and null
		/// stores null.
		/// </summary>
		internal static void Invoke(FMRTE_Framework.Settings.Config config, List<string> names) => config.IgnoredLanguages = names;
	}

	internal sealed partial class IgnoredStaffSetter
	{
		/// <summary>
		/// Like the language setter, this replaces the whole staff list rather than adding to it.
		/// </summary>
		internal static void Invoke(FMRTE_Framework.Settings.Config config, List<string> names) => config.IgnoredStaff = names;
	}

	internal sealed class IgnoreListEnabledReader
	{
		/// <summary>
		/// Reads whether the ignore list is switched on.
		/// </summary>
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.IgnoreListEnabled;
	}

	internal sealed class IgnoreListEnabledSetter
	{
		/// <summary>
		/// The flag is stored alone; the two kept lists keep their names whether it is on or off.
		/// </summary>
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.IgnoreListEnabled = value;
	}

	internal sealed class TreeViewItemCaster
	{
		/// <summary>
		/// Throws for any value that is not a TreeViewItem, which suits the tree items the
		/// ignore-list page builds.
		/// </summary>
		internal static System.Windows.Controls.TreeViewItem ToTreeViewItem(object value) => (System.Windows.Controls.TreeViewItem)value;
	}

	// The league colour page's construction and slots.
	internal sealed class ColorSettingsPageInitializer
	{
		/// <summary>
		/// The league colour page's grid and stage box are usable only after this call.
		/// </summary>
		internal static void Initialize(ColorSettingsPage page) => page.InitializeComponent();
	}

	internal sealed class StyleHolder
	{
		/// <summary>
		/// A single style shared by every caller; it stays null until code assigns one.
		/// </summary>
		internal static System.Windows.Style Current;
	}

	internal sealed class UnbuiltNameSetList
	{
		/// <summary>
		/// Shared by every caller and null until code assigns a list.
		/// </summary>
		internal static List<FMRTE_Framework.GameObjects.NameSet> Value;
	}
}
