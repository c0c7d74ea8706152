/*
 * Small members that the nation, region, language, media and prize pages and the notification
 * code call by name: the slots the subscription manager starts from, the resource keys of the
 * nation page, the favourites the nation page toggles, a nation's teams, a region's nation and
 * language, a media source's linked lists, a competition's prize rows, a page's save trace, the
 * views kept track of and the lineup page's attribute groups.
 * Getters reach the real members of the record they are given; static slots hold a value until
 * code assigns another.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using FMRTE_Core.Managers;
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework.Providers
{
	/// <summary>
	/// Where the pages fetch the shared managers from.
	/// </summary>
	internal static class Factory
	{
		internal static FavoritesManager Favorites => FavoritesManager.getInstance();
	}
}

// Namespaces that the attribute-trigger page's using lines name and whose types no file here uses.
namespace FMRTE_Framework.GameObjectManipulation
{
}

namespace FMRTE_Framework.Filesystem
{
}

namespace FMRTE_Framework
{
	static partial class FMRTE
	{
		internal static League getLeague(uint ptr) => new League(ptr);

		internal static Nation getNation(uint ptr) => new Nation(ptr);

		internal static List<TaxRule> getNationTaxRules(Nation nation) => nation.TaxRules;

		/// <summary>
		/// The save trace a page writes (FrameworkEngine's debug file), under the page's section.
		/// </summary>
		internal static void FlagPageAsSaved(int section, object page) => FrameworkEngine.getSingleton().writeToDebugFile(section.ToString(), page);
	}
}

namespace App2
{
	internal sealed class ViewModelDefaults
	{
		// The notification centre a subscription manager starts from before it takes the shared one; never set.
		internal static NotificationCenter Value;
	}
	internal sealed class NoSubscriptionManager
	{
		// The "no manager yet" value the shared subscription manager starts as; never set.
		internal static SubscriptionManager Value;
	}

	/// <summary>
	/// The nation page's texts by resource key: each gives its own name, the key the language
	/// lookup (TextFormatter.Normalize) takes.
	/// </summary>
	internal sealed class R
	{
		internal static readonly R Instance = new R();

		private static string Key([CallerMemberName] string name = null) => name;

		internal string NationPage_Development_None => Key();
		internal string NationPage_Development_Developing => Key();
		internal string NationPage_Development_Developed => Key();
		internal string NationPage_Importance_None => Key();
		internal string NationPage_Importance_Low => Key();
		internal string NationPage_Importance_Medium => Key();
		internal string NationPage_Importance_High => Key();
		internal string NationalityType_Migrants_Tooltip => Key();
		internal string NationalityType_Naturalization_Tooltip => Key();
	}

	internal static class FMRTE_Teams
	{
		internal static Team[] getAllTeamsOfNation(Nation nation) => nation.Teams;
	}

	internal sealed class MediaSettingsPageInitializer
	{
		// The media page's markup loading, run from its constructor.
		internal static void Call(MediaSettingsPage page) => page.InitializeComponent();
	}
	internal sealed class LinkedMediaSourcesReader
	{
		internal static MediaSource[] Invoke(MediaSource source) => source.Sources;
	}
	internal sealed class MediaSourceItems
	{
		internal static BaseObject[] Invoke(MediaSource source) => source.Items;
	}

	sealed partial class ListViewHelpers
	{
		// The save trace, under the names the nation and media pages call it by.
		internal static void Refresh(int section, object page) => FMRTE_Framework.FMRTE.FlagPageAsSaved(section, page);
		internal static void Run(int section, object page) => FMRTE_Framework.FMRTE.FlagPageAsSaved(section, page);
		internal static void Update(int section, object page) => FMRTE_Framework.FMRTE.FlagPageAsSaved(section, page);
		internal static void UpdateFileState(int section, object page) => FMRTE_Framework.FMRTE.FlagPageAsSaved(section, page);
	}

	sealed partial class LocalRegionNameReader
	{
		internal static string Get(LocalRegion region) => Invoke(region);
	}
	internal sealed class LocalRegionLanguageReader
	{
		internal static Language Get(LocalRegion region) => region.Language;
	}
	internal sealed class GameLanguageNameReader
	{
		internal static string Get(Language language) => language.Name;
	}
	internal sealed class LocalRegionNationReader
	{
		internal static Nation Get(LocalRegion region) => region.Nation;
	}

	internal sealed class NoButtonBrush
	{
		// The contextual button colour a lineup page starts with, before it reads the resource; never set.
		internal static System.Windows.Media.SolidColorBrush BoundBrush;
	}

	/// <summary>
	/// The views the program has made and keeps track of.
	/// </summary>
	internal sealed class WindowsManager
	{
		private static readonly WindowsManager manager = new WindowsManager();

		private readonly List<FrameworkElement> views = new List<FrameworkElement>();

		internal static WindowsManager GetWindowsManager() => manager;

		internal void TrackView(FrameworkElement view) => views.Add(view);
	}

	// The attribute groups the lineup page lists, one tree entry each.
	internal sealed class GoalKeeperAttributesTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(GoalKeeperAttributes).TypeHandle;
	}
	internal sealed class HiddenAttributesTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(HiddenAttributes).TypeHandle;
	}
	internal sealed class MentalAttributesTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(MentalAttributes).TypeHandle;
	}
	internal sealed class PersonalityAttributesHandles
	{
		internal static RuntimeTypeHandle GetPersonalityAttributesHandle() => typeof(PersonalityAttributes).TypeHandle;
	}
	internal sealed class PhysicalAttributesTypeHandle
	{
		internal static RuntimeTypeHandle GetPhysicalAttributesTypeHandle() => typeof(PhysicalAttributes).TypeHandle;
	}

	internal static class LeagueProcessor
	{
		internal static List<LeaguePrize> GetLeaguePrizeMoneyMatrix(League league) => league.Prizes;
	}

	sealed partial class MainWindow4
	{
		/// <summary>
		/// Whether the main window has the game attached, which the pages ask before they edit.
		/// </summary>
		internal static bool IsGameLoaded() => GetInstance().gameAttached;
	}
}
