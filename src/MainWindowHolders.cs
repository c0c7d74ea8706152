/*
 * Small members that the main window, its search, staff builders and list helpers call by name:
 * static slots that hold a value, and proxies that pass straight through to the member their
 * name implies. None keeps state beyond its slot.
 */
namespace FMRTE.Extensions
{
}

namespace App2
{
	/// <summary>
	/// The kinds a favourite is filed under (FavoriteItem.Type), which the favourites menus sort
	/// by; the manager compares them ignoring case. Taken where the program takes them: the
	/// club page files clubs under 3629, and the main window's own favourite tests
	/// (DelegateCache) test 3618, 3629 and 156957 in its menus' order, player, club, nation; the
	/// staff page files staff under mgrTitles.favBookmarksTeam.
	/// </summary>
	internal static class FavoriteType
	{
		internal static readonly string PLAYER = StringTable.Get(3618);
		internal static readonly string STAFF = mgrTitles.favBookmarksTeam;
		internal static readonly string CLUB = StringTable.Get(3629);
		internal static readonly string NATION = StringTable.Get(156957);
	}

	/// <summary>
	/// A property's display name in the list views' column and filter choices.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Property)]
	internal sealed class InternationalizedNameAttribute : System.Attribute
	{
		internal string Name;

		internal InternationalizedNameAttribute(string name)
		{
			Name = name;
		}
	}

	/// <summary>
	/// Whether a property is offered in the list views' column and filter choices.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Property)]
	internal sealed class ShowInGUI : System.Attribute
	{
		internal bool Visable;

		internal ShowInGUI(bool visable)
		{
			Visable = visable;
		}
	}

	// The detail panel and the tab builders read these under Invoke and the obfuscated name as
	// well as Get: a person's nation, a nation's name, a record's Id, a person's full name and a
	// club's short name.
	internal sealed partial class PersonNationReader
	{
		internal static FMRTE_Framework.GameObjects.Nation Invoke(FMRTE_Framework.GameObjects.Person person) => Get(person);
		internal static FMRTE_Framework.GameObjects.Nation Fetch(FMRTE_Framework.GameObjects.Person person) => Get(person);
	}

	internal sealed partial class NationAndClubNameReader
	{
		internal static string Fetch(FMRTE_Framework.GameObjects.Nation nation) => Get(nation);
	}

	internal sealed partial class RecordIdAndUriEscaper
	{
		internal static int Fetch(FMRTE_Framework.GameObjects.BaseObject record) => Get(record);
	}

	internal sealed partial class FullNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Person person) => person.Fullname;
		internal static string Fetch(FMRTE_Framework.GameObjects.Person person) => person.Fullname;
	}

	internal sealed partial class ClubShortNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Club club) => Fetch(club);
	}

	internal sealed class SolidBrushCaster
	{
		internal static System.Windows.Media.SolidColorBrush Cast(object value) => value as System.Windows.Media.SolidColorBrush;
	}

	internal sealed class StyleCast
	{
		internal static System.Windows.Style Cast(object value) => value as System.Windows.Style;
	}

	// The record a tab or a builder was given, as the kind it shows.
	internal sealed class AgentCast
	{
		internal static FMRTE_Framework.GameObjects.Agent Cast(object item) => item as FMRTE_Framework.GameObjects.Agent;
	}

	internal sealed class AwardTryCast
	{
		internal static FMRTE_Framework.GameObjects.Award Cast(object item) => item as FMRTE_Framework.GameObjects.Award;
	}

	internal sealed class CityCaster
	{
		internal static FMRTE_Framework.GameObjects.City CastTo(object item) => item as FMRTE_Framework.GameObjects.City;
	}

	internal sealed class GamerCast
	{
		internal static FMRTE_Framework.GameObjects.Gamer Cast(object item) => item as FMRTE_Framework.GameObjects.Gamer;
	}

	internal sealed class InjuryCast
	{
		internal static FMRTE_Framework.GameObjects.Injury ToInjury(object item) => item as FMRTE_Framework.GameObjects.Injury;
	}

	internal sealed class LeagueCaster
	{
		internal static FMRTE_Framework.GameObjects.League CastToLeague(object item) => item as FMRTE_Framework.GameObjects.League;
	}

	internal sealed class LocalRegionCast
	{
		internal static FMRTE_Framework.GameObjects.LocalRegion Cast(object item) => item as FMRTE_Framework.GameObjects.LocalRegion;
	}

	internal sealed class MediaSourceCaster
	{
		internal static FMRTE_Framework.GameObjects.MediaSource ToMediaSource(object item) => item as FMRTE_Framework.GameObjects.MediaSource;
	}

	internal sealed class NationTryCaster
	{
		internal static FMRTE_Framework.GameObjects.Nation TryCast(object item) => item as FMRTE_Framework.GameObjects.Nation;
	}

	internal sealed class OfficialCaster
	{
		internal static FMRTE_Framework.GameObjects.Official ToOfficial(object item) => item as FMRTE_Framework.GameObjects.Official;
	}

	internal sealed class PlayerStaffCaster
	{
		internal static FMRTE_Framework.GameObjects.PlayerStaff ToPlayerStaff(object item) => item as FMRTE_Framework.GameObjects.PlayerStaff;
	}

	internal sealed class StadiumCaster
	{
		internal static FMRTE_Framework.GameObjects.Stadium CastToStadium(object item) => item as FMRTE_Framework.GameObjects.Stadium;
	}

	internal sealed class StaffCaster
	{
		internal static FMRTE_Framework.GameObjects.Staff ToStaff(object item) => item as FMRTE_Framework.GameObjects.Staff;
	}

	internal sealed class WeatherCast
	{
		internal static FMRTE_Framework.GameObjects.Weather Cast(object item) => item as FMRTE_Framework.GameObjects.Weather;
	}

	// Slots the window compares with and resets to; never set, so they stay empty.
	internal sealed class NoIconTab
	{
		internal static IconTabItem Value;
	}

	internal sealed class NoPageList
	{
		internal static System.Collections.Generic.List<PageBase> Value;
	}

	internal sealed class ResourceDictionaryHolder
	{
		internal static System.Windows.ResourceDictionary Value;
	}

	internal sealed class NoSearchPanel
	{
		internal static System.Windows.Controls.UserControl Value;
	}

	internal sealed class EmptyResourceLocator
	{
		internal static System.Uri Value;
	}

	// The detail panel's employer and nation lookups under the names it calls them by: whether a
	// staff member is under contract, his team, a contract's club, a team's owner (the record
	// its Club field points at, a club or for a national side a nation) as that pointer, and the
	// club or nation at such a pointer; a nation's continent and its name, a league's name, an
	// award's year and a player's transfer.
	internal sealed partial class StaffContractCheck
	{
		internal static bool Fetch(FMRTE_Framework.GameObjects.Staff staff) => Get(staff);
	}

	internal sealed partial class StaffTeamReader
	{
		internal static FMRTE_Framework.GameObjects.Team Invoke(FMRTE_Framework.GameObjects.Staff staff) => Get(staff);
	}

	internal sealed partial class ClubOfTeamOrContract
	{
		internal static FMRTE_Framework.GameObjects.Club Get(FMRTE_Framework.GameObjects.Contract contract) => Invoke(contract);
		internal static FMRTE_Framework.GameObjects.Club Fetch(FMRTE_Framework.GameObjects.Contract contract) => Invoke(contract);
	}

	internal sealed class TeamClubAddressReader
	{
		internal static uint Invoke(FMRTE_Framework.GameObjects.Team team) => team.Club.Address;
		internal static uint Fetch(FMRTE_Framework.GameObjects.Team team) => team.Club.Address;
	}

	internal static partial class ClubAtAddress
	{
		internal static FMRTE_Framework.GameObjects.Club FromAddress(uint ptr) => Invoke(ptr);
	}

	internal sealed partial class NationLoader
	{
		internal static FMRTE_Framework.GameObjects.Nation Resolve(uint ptr) => new FMRTE_Framework.GameObjects.Nation(ptr);
		internal static FMRTE_Framework.GameObjects.Nation FromAddress(uint ptr) => Resolve(ptr);
	}

	internal static partial class NationContinentReader
	{
		internal static FMRTE_Framework.GameObjects.Continent Fetch(FMRTE_Framework.GameObjects.Nation nation) => nation.Continent;
	}

	internal sealed partial class ContinentNameReader
	{
		internal static string Fetch(FMRTE_Framework.GameObjects.Continent continent) => Get(continent);
	}

	internal sealed partial class LeagueAndClubNameReader
	{
		internal static string Fetch(FMRTE_Framework.GameObjects.League league) => Get(league);
	}

	internal sealed partial class AwardYearText
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Award award) => Get(award);
	}

	internal sealed partial class PlayerTransferReader
	{
		internal static FMRTE_Framework.GameObjects.Transfer Invoke(FMRTE_Framework.GameObjects.Player player) => Fetch(player);
	}

	// The main window's settings as it writes them on closing and reads them on start: its
	// place, size, maximized state and volume, the last update check, and the search option
	// boxes (each box written by one holder and read by another).
	internal sealed class WindowTopSetting
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, double value) => config.WindowTop = value;
	}

	internal sealed class WindowLeftSetter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, double value) => config.WindowLeft = value;
	}

	internal sealed class WindowHeightSetter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, double value) => config.WindowHeight = value;
	}

	internal sealed class WindowWidthSetter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, double value) => config.WindowWidth = value;
	}

	internal sealed class WindowMaximizedSetter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.WindowMaximized = value;
	}

	internal sealed class VolumeSetter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, double value) => config.Volume = value;
	}

	internal sealed class VolumeSettingReader
	{
		internal static double Invoke(FMRTE_Framework.Settings.Config config) => config.Volume;
	}

	internal sealed class LastUpdateCheck
	{
		internal static System.DateTime Invoke(FMRTE_Framework.Settings.Config config) => config.LastUpdateCheck;
	}

	internal sealed class SearchOption1Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption1 = value;
	}

	internal sealed class SearchOption1Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption1;
	}

	internal sealed class SearchOption2Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption2 = value;
	}

	internal sealed class SearchOption2Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption2;
	}

	internal sealed class SearchOption3Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption3 = value;
	}

	internal sealed partial class SearchOption3Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption3;
	}

	internal sealed partial class SearchOption4Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption4 = value;
	}

	internal sealed class SearchOption4Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption4;
	}

	internal sealed class SearchOption5Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption5 = value;
	}

	internal sealed class SearchOption5Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption5;
	}

	internal sealed partial class SearchOption6Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption6 = value;
	}

	internal sealed class SearchOption6Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption6;
	}

	internal sealed class SearchOption7Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption7 = value;
	}

	internal sealed class SearchOption7Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption7;
	}

	internal sealed class SearchOption8Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption8 = value;
	}

	internal sealed class SearchOption8Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption8;
	}

	internal sealed class SearchOption9Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption9 = value;
	}

	internal sealed class SearchOption9Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption9;
	}

	internal sealed class SearchOption10Setter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.SearchOption10 = value;
	}

	internal sealed class SearchOption10Reader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.SearchOption10;
	}

	// What the detail panel and the tab builders show of a record: a player's team and whether
	// he has one, a staff member's first job, a player's Id, an agent's name and nation, the
	// names that head the city, region, weather, injury and official tabs, a weather's seasons,
	// a league's panel colours and a nation's teams.
	internal sealed class OwnerResolver
	{
		internal static FMRTE_Framework.GameObjects.Team Invoke(FMRTE_Framework.GameObjects.Player player) => player.Team;
	}

	internal sealed class ManagerCheck
	{
		internal static bool Invoke(FMRTE_Framework.GameObjects.Player player) => player.Team.IsValid();
	}

	internal sealed class StaffJobTextReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Staff staff) => staff.Job.ToString();
		internal static string Fetch(FMRTE_Framework.GameObjects.Staff staff) => staff.Job.ToString();
	}

	internal sealed class PlayerIdReader
	{
		internal static int Invoke(FMRTE_Framework.GameObjects.Player player) => player.ID;
	}

	internal sealed class AgentFullNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Agent agent) => agent.Fullname;
		internal static string Fetch(FMRTE_Framework.GameObjects.Agent agent) => agent.Fullname;
	}

	internal sealed class AgentNationReader
	{
		internal static FMRTE_Framework.GameObjects.Nation Fetch(FMRTE_Framework.GameObjects.Agent agent) => agent.Nation;
	}

	internal sealed partial class CityNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.City city) => city.Name;
	}

	internal sealed partial class LocalRegionNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.LocalRegion region) => region.Name;
	}

	internal sealed partial class WeatherNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Weather weather) => weather.Name;
	}

	internal sealed class WeatherSeasonsReader
	{
		internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.Season> Invoke(FMRTE_Framework.GameObjects.Weather weather) => weather.Seasons;
	}

	internal sealed partial class InjuryNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Injury injury) => injury.Name;
	}

	internal sealed class OfficialNameReader
	{
		internal static string Invoke(FMRTE_Framework.GameObjects.Official official) => official.Fullname;
	}

	internal sealed class LeagueBackgroundColorReader
	{
		internal static System.Windows.Media.Color Fetch(FMRTE_Framework.GameObjects.League league) => league.BackgroundColor;
	}

	internal sealed class LeagueForegroundColorReader
	{
		internal static System.Windows.Media.Color Fetch(FMRTE_Framework.GameObjects.League league) => league.ForegroundColor;
	}

	internal static partial class TeamsOfClubOrNation
	{
		internal static FMRTE_Framework.GameObjects.Team[] Invoke(FMRTE_Framework.GameObjects.Nation nation) => nation.Teams;
		internal static FMRTE_Framework.GameObjects.Team[] Fetch(FMRTE_Framework.GameObjects.Nation nation) => nation.Teams;
	}


	// Whether the window works with an attached game: ShowCurrentView and the background
	// refresh switch it, the status labels, the refresh loop and the tool buttons read it; the
	// attached game's process id, which the refresh loop watches.
	internal sealed class GameAttachedSetter
	{
		internal static void Call(MainWindow4 window, bool attached) => window.gameAttached = attached;
	}

	internal sealed class GameAttachedCheck
	{
		internal static bool Call(MainWindow4 window) => window.gameAttached;
		internal static bool IsReady(MainWindow4 window) => window.gameAttached;
	}

	internal sealed class GameProcessIdReader
	{
		internal static int Call(MainWindow4 window) => MemoryAccess.GameProcess.Process.Id;
	}

	// The favourites as the window starts with them: loaded from their file, with the window
	// told of later changes (as CustomFavoritesUpdated does).
	internal sealed class FavoritesLoader
	{
		internal static FMRTE_Core.Managers.FavoritesManager Get() => FMRTE_Core.Managers.FavoritesManager.Load();
	}

	internal sealed class FavoritesCallbackSetter
	{
		internal static void Invoke(FMRTE_Core.Managers.FavoritesManager manager, FMRTE_Core.Managers.IFavoriteItemUpdated window) => manager.Callback = window;
	}

	// The start-up notice (the confirm dialog with a "don't show" box): the box's text and
	// state, and the setting it turns off, which decides whether the notice is queued.
	internal sealed class ConfirmDialogBoolTextSetter
	{
		internal static void Invoke(ConfirmDialog dialog, string text) => dialog.SetBoolText = text;
	}

	internal sealed class ConfirmDialogDontShowReader
	{
		internal static bool Invoke(ConfirmDialog dialog) => dialog.DontShow;
	}

	internal sealed class ConfigStartupNoticeSetter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool show) => config.StartupNotice = show;
	}

	internal sealed class ConfigStartupNoticeReader
	{
		internal static bool Invoke(FMRTE_Framework.Settings.Config config) => config.StartupNotice;
	}

	// The favourite's kind and a kit's kind and number, which the window's predicates test.
	internal sealed class FavoriteItemTypeReader
	{
		internal static string Invoke(FMRTE_Core.Managers.FavoriteItem item) => item.Type;
	}

	internal sealed class KitTypeReader
	{
		internal static FMRTE_Framework.GameObjects.KitTypes Invoke(FMRTE_Framework.GameObjects.KitAndColours kit) => kit.KitType;
	}

	internal sealed class KitNumberReader
	{
		internal static byte Invoke(FMRTE_Framework.GameObjects.KitAndColours kit) => kit.Number;
	}

	// The slot a shown dialog's variable is cleared to; never set, so it stays empty.
	internal sealed class NoConfirmDialog
	{
		internal static ConfirmDialog Settings;
	}

	// The one DialogPresenter whose methods the dispatcher callbacks are bound to.
	internal sealed class DialogPresenterFactory
	{
		internal static ShellLauncher.DialogPresenter GetInstance() => new ShellLauncher.DialogPresenter();
	}

	// A gamer's detail panel and favourite menu under the obfuscated names: his contract and
	// second job, and a gamer at an address.
	internal sealed partial class ContractOfStaffOrPlayer
	{
		internal static FMRTE_Framework.GameObjects.Contract Fetch(FMRTE_Framework.GameObjects.Staff staff) => Get(staff);
	}

	internal sealed partial class StaffRoleTextReader
	{
		internal static string Fetch(FMRTE_Framework.GameObjects.Staff staff) => Invoke(staff);
	}

	internal sealed partial class GamerAtAddress
	{
		internal static FMRTE_Framework.GameObjects.Gamer FromAddress(uint address) => Get(address);
	}

	/// <summary>
	/// A method without arguments or result, as the main window hands UpdateStatusLabels to its
	/// dispatcher.
	/// </summary>
	internal delegate void VoidCallback();

	// The picture a photo or icon is cleared to before its own is loaded; never set, so it stays
	// empty.
	internal sealed class ImageCache
	{
		internal static System.Windows.Media.ImageSource Image;
	}

	// The state of the window's game session, which the background refresh checks first.
	internal sealed class SessionStateReader
	{
		internal static SwitchState Invoke(GameEnvironment environment) => environment.session.GetState();
	}

	// A wage contribution's two clubs, which the club filter tests against its club.
	internal sealed partial class WageContributionClubReader
	{
		internal static FMRTE_Framework.GameObjects.Club Get(FMRTE_Framework.GameObjects.WageContribution contribution) => contribution.getClub();
	}

	internal sealed partial class WageContributionFooClubReader
	{
		internal static FMRTE_Framework.GameObjects.Club Get(FMRTE_Framework.GameObjects.WageContribution contribution) => contribution.getFooClub();
	}

	// The mini editor's: its dispatcher callbacks, an error's message and the item shown for the
	// object it has open.
	internal sealed class DispatcherCallbacksFactory
	{
		internal static MainWindow5.DispatcherCallbacks Create() => new MainWindow5.DispatcherCallbacks();
	}
	internal sealed class TypedExceptionMessageReader
	{
		// TypedException's own Message, which hides the base one.
		internal static string Invoke(TypedException exception) => exception.Message;
	}
	internal sealed class AttributeItemShower
	{
		internal static void Invoke(Mini_FMRTE.userAttributeItem item) => item.Show(MainWindow5.currentObject);
	}
}
