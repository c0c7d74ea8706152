/*
 * More small members that the main window calls by name: the page types its record tabs name
 * (made on first showing), getters that pass straight through to the record member their use
 * implies, setters of the records the reset hands to the game environment, and slots that hold a
 * value. The ones nested in MainWindow4 reach its own private steps. None keeps state beyond its
 * slot.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
	// The pages of a player's (and a player-staff's, a staff member's) tabs, by the type each tab
	// names. Where a tab's header text is also used elsewhere, the page is the one shown under
	// that header there (name group, transfers, retirements list, personality attributes).
	// The first tab of the player's and the player-staff's views: the player details page, the
	// player's counterpart of the staff views' first page (ConnectedPage).
	internal sealed partial class TypeHandleProviderFive
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(ComponentConnector).TypeHandle;
	}

	internal sealed partial class TypeHandleProviderFour
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(RetireDatePage).TypeHandle;
	}

	internal sealed partial class CE3B316TypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(PlayerNameEditor).TypeHandle;
	}

	internal sealed class ExtraTypeProvider
	{
		internal static RuntimeTypeHandle GetHandle() => typeof(TransferPanel).TypeHandle;
	}

	internal sealed class ItemGroupHandles
	{
		internal static RuntimeTypeHandle GetItemGroupHandle() => typeof(PlayerInjuryPage).TypeHandle;
	}

	internal sealed partial class ReferencedListTypeHandle
	{
		internal static RuntimeTypeHandle GetReferencedListTypeHandle() => typeof(PlayerListWindow2).TypeHandle;
	}

	internal sealed class ItemInfoTypeProvider
	{
		internal static RuntimeTypeHandle GetHandle() => typeof(ClausuleEditorPage).TypeHandle;
	}

	internal sealed partial class ResourceTypeAccess
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(PersonDetailsPage).TypeHandle;
	}

	// The last section of every person's view, a player's (by Id) or a staff member's (the
	// record): the languages page, which reads either kind at the record's address.
	internal sealed partial class LanguageSelectorWindowTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(LanguageSelectorWindow).TypeHandle;
	}

	internal sealed partial class ScheduleSlotTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetScheduleSlotTypeHandle() => typeof(ScheduleSlot).TypeHandle;
	}

	// The player's progress page, made with the player's tabs.
	internal sealed class PlayerProgressPageFactory
	{
		internal static FMRTE_GUI.Pages.player_progress Create() => new FMRTE_GUI.Pages.player_progress();
	}

	// Whether a person's tabs get the personality attributes page: the address of the person's
	// personality record.
	internal sealed partial class PersonalityAddressReader
	{
		internal static uint Invoke(Person person) => person.PersonalityAttributes.Address;
	}

	internal sealed class AgentPersonalityAddress
	{
		internal static uint Invoke(Agent agent) => agent.PersonalityAttributes.Address;
	}

	// The detail panel's age after a person's name.
	internal sealed class AgentAgeReader
	{
		internal static int Fetch(Agent agent) => agent.Age;
	}

	internal sealed partial class AgeAndCurrentAbilityReader
	{
		internal static int Fetch(Staff staff) => staff.Age;
	}

	// A nation's team's club, which the detail panel's manage button shows and opens.
	internal sealed class NationTeamClubReader
	{
		internal static Club Fetch(Team team) => team.Club;
	}

	internal sealed partial class LeagueAndClubNameReader
	{
		internal static string Fetch(Club club) => club.Name;
	}

	// A squad page gets its team's Id in its Tag, which its load reads.
	internal sealed partial class SingletonHolder66
	{
		internal static void Invoke(SquadManagementWindow window, uint teamId) => window.Tag = teamId;
	}

	// A stadium's scheduled rebuild, with a tab of its own.
	internal sealed class StadiumUpgradeScheduleReader
	{
		internal static StadiumUpgradeSchedule Invoke(Stadium stadium) => stadium.UpgradeSchedule;
	}

	// The season a weather season page loads, and the name its tab shows.
	internal sealed class SeasonNameReader
	{
		internal static string Invoke(Season season) => season.Name;
	}

	// The page of the main window's selected tab, down its nested tabs, and the screen id it
	// names itself by, which titles a backup.
	internal sealed class SelectedPageResolver
	{
		internal static PageBase Resolve(MainWindow4 window)
		{
			object content = window.MainTabs.SelectedContent;
			while (content is TabControl tabs)
				content = tabs.SelectedContent;
			return content as PageBase;
		}
	}

	internal sealed class PageTrackIdReader
	{
		internal static int Invoke(PageBase page) => page.trkId;
	}

	// The game's version text: shown with the program's version, written in the error report,
	// and the folder the team pictures are found under.
	internal sealed partial class SkinNameAndGameFileVersionReader
	{
		internal static string Get() => MemoryAccess.CurrentModule?.VersionDescription ?? "";
		internal static string Resolve() => Get();
		internal static string GetImagesFolder() => Get();
	}

	// An affiliated club's badge on the web: its name, escaped for the address.
	internal sealed class ClubImageName
	{
		internal static string GetImageName(Club club) => club.Name;
	}

	internal sealed partial class RecordIdAndUriEscaper
	{
		internal static string EncodePath(string name) => Uri.EscapeDataString(name);
	}

	// The licence manager the window keeps from its start, and the page an update check from the
	// window reports to (none).
	internal sealed class SharedHolderTwentyFour
	{
		internal static void Get(MainWindow4 window, LicenseManager manager) => window.licenseManager = manager;
	}

	internal sealed class StaticHolder06
	{
		internal static LicenseManager Get(MainWindow4 window) => window.licenseManager;
	}

	internal sealed class NoUpdateCheckPage
	{
		internal static IToggleable Value;
	}

	// The licence gate the tool buttons ask before they open their windows.
	internal sealed class LookupHolder
	{
		internal static readonly LookupHolder Lookup = new LookupHolder();

		internal bool Invoke(MainWindow4 window, bool bAskStore, bool bRefresh) => LicenseManager.GetInstance().ShowDialogWithFlags(bAskStore, bRefresh);
	}

	// The actions manager and freezer windows the tool buttons show.
	internal sealed class ActionsManagerWindowFactory
	{
		internal static FMRTE_GUI.wndActionsManager Create() => new FMRTE_GUI.wndActionsManager();
	}

	internal sealed class FreezerWindowFactory
	{
		internal static FMRTE_GUI.wndFreezer Create() => new FMRTE_GUI.wndFreezer();
	}

	// The records the reset hands to the game environment with the loader.
	internal sealed class ContractPeriod
	{
		internal int Id;
		internal DateTime Start;
		internal DateTime End;
	}

	internal sealed class CurrencyLoader
	{
		internal SaveMetadata Metadata;
		internal ContractPeriod Period;
		internal PlayerTransferRecord Transfer;
		internal TransferBid Bid;
		internal ClubMembership Membership;
	}

	internal sealed class MetadataCodeSetter
	{
		internal static void Invoke(SaveMetadata metadata, int code) => metadata.Code = code;
	}

	internal sealed class MetadataDateSetter
	{
		internal static void Invoke(SaveMetadata metadata, DateTime date) => metadata.CurrentDate = date;
	}

	internal sealed class ContractPeriodIdSetter
	{
		internal static void Invoke(ContractPeriod period, int id) => period.Id = id;
	}

	internal sealed class ContractPeriodStartSetter
	{
		internal static void Invoke(ContractPeriod period, DateTime start) => period.Start = start;
	}

	internal sealed class ContractPeriodEndSetter
	{
		internal static void Invoke(ContractPeriod period, DateTime end) => period.End = end;
	}

	internal sealed class TransferRecordIdSetter
	{
		internal static void Invoke(PlayerTransferRecord record, int id) => record.Id = id;
	}

	internal sealed class TransferRecordDateSetter
	{
		internal static void Invoke(PlayerTransferRecord record, DateTime date) => record.Date = date;
	}

	internal sealed class BidPlayerIdSetter
	{
		internal static void Invoke(TransferBid bid, int playerId) => bid.PlayerId = playerId;
	}

	internal sealed class BidClubIdSetter
	{
		internal static void Invoke(TransferBid bid, int clubId) => bid.ClubId = clubId;
	}

	internal sealed partial class TransferBidAmountSetter
	{
		internal static void Invoke(TransferBid bid, int amount) => bid.Amount = amount;
	}

	internal sealed class LoaderMetadataBinder
	{
		internal static void Invoke(CurrencyLoader loader, SaveMetadata metadata) => loader.Metadata = metadata;
	}

	internal sealed class ContractPeriodBinder
	{
		internal static void Invoke(CurrencyLoader loader, ContractPeriod period) => loader.Period = period;
	}

	internal sealed class CurrencyLoaderTransferSetter
	{
		internal static void Invoke(CurrencyLoader loader, PlayerTransferRecord record) => loader.Transfer = record;
	}

	internal sealed class CurrencyLoaderBidSetter
	{
		internal static void Invoke(CurrencyLoader loader, TransferBid bid) => loader.Bid = bid;
	}

	internal sealed class LoaderMembershipBinder
	{
		internal static void Invoke(CurrencyLoader loader, ClubMembership membership) => loader.Membership = membership;
	}

	internal sealed partial class MainWindow4
	{
		// The future-transfers button opens the transfer tab.
		private static class ShortlistWindowOpener
		{
			internal static readonly Action<MainWindow4, object, RoutedEventArgs> Sentinel = (window, sender, e) => window.OpenShortlistWindow();
		}

		// Loading the records anew when the data is asked for on load.
		private static class ViewReloader
		{
			internal static void Fallback(MainWindow4 window) => window.ReloadView();
		}

		// The staff context menu's job swaps: the staff member of the selected tab swaps the job
		// named with the staff member the menu item's Tag holds, through the staff job assigner.
		// Both sides name the same kind of job (the exchange does nothing when either names
		// none): the national job is the second job (Role, at OtherTeam), the club job the first.
		private void MenuSwapNationalJob_Click(object sender, RoutedEventArgs e) => SwapJob(e, StaffJobChoice.Role, StaffJobChoice.Role);

		private void MenuSwapClubJob_Click(object sender, RoutedEventArgs e) => SwapJob(e, StaffJobChoice.Job, StaffJobChoice.Job);

		private void SwapJob(RoutedEventArgs e, StaffJobChoice primaryFlag, StaffJobChoice secondaryFlag)
		{
			Staff staff = (this.MainTabs.SelectedItem as TabItem)?.Tag as Staff;
			Staff other = (e.Source as MenuItem)?.Tag as Staff;
			if (staff == null || other == null)
				return;
			try
			{
				new StaffJobAssigner().AssignStaff(staff, other, primaryFlag, secondaryFlag);
			}
			catch (Exception ex)
			{
				LogError(ex);
			}
		}
	}
}
