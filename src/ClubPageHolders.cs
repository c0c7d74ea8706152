/*
 * Small members that the club, nation, stadium and competition pages call by name: the colours
 * the kit preview paints its marker shades with, the sides a wage contribution is edited as,
 * the stand editor's starting stand and element casters, and the upgrade schedule's start date and
 * reduced seats; the stadium, city, award and weather pages' slots, links, texts and debug trace;
 * the kit, sponsor, team settings, supporters, debt, contribution, transfers, agreement and
 * affiliation pages' slots, text keys, settings and the parts of those pages their markup names;
 * the other products' namespaces the kit image view names but does not use (declared empty).
 */
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework
{
    internal static class UnrealHelpers
    {
        internal static System.Windows.Media.Color GkLineColour(KitAndColours kc) => kc.GkLineColour;

        internal static System.Windows.Media.Color PrimaryColour(KitAndColours kc) => kc.PrimaryColour;

        internal static System.Windows.Media.Color PrimaryColour2(KitAndColours kc) => kc.PrimaryColour2;
    }
}

namespace App2
{
    /// <summary>
    /// The side a wage contribution is edited as: YourClub when the page's club pays, Foe when the
    /// other club does.
    /// </summary>
    internal enum Flag
    {
        Foe,
        YourClub
    }
}

namespace App2
{
    internal sealed class AwardFactory
    {
        internal static Award Create(uint ptr) => new Award(ptr);
    }
    internal sealed partial class AwardYearText
    {
        internal static string Get(Award award) => award.Year.ToString();
    }
    internal sealed class AwardDateText
    {
        internal static string Get(Award award) => award.Date.ToShortDateString();
    }
    internal sealed class AwardScoreReader
    {
        internal static int Get(Award award) => award.Score;
    }
    internal sealed class NationAccessor
    {
        internal static Nation Get(Award award) => award.Nation;
    }
    internal sealed class SingletonSix
    {
        internal static Continent Get(Award award) => award.Continent;
    }
    internal sealed class AwardCompetitionReader
    {
        internal static League Get(Award award) => award.Competition;
    }
    internal sealed class AwardNationSetter
    {
        internal static void Set(Award award, Nation nation) => award.Nation = nation;
    }
    internal sealed class AwardContinentSetter
    {
        internal static void Set(Award award, Continent continent) => award.Continent = continent;
    }
    internal sealed class PointsSetter
    {
        internal static void Set(Award award, League competition) => award.Competition = competition;
    }
    internal sealed class LeagueAtAddress
    {
        internal static League Create(uint address) => new League(address);
    }
    internal sealed partial class LeagueAndClubNameReader
    {
        internal static string Get(League league) => league.Name;
        internal static string Invoke(League league) => league.Name;
    }
    internal sealed partial class ContinentNameReader
    {
        internal static string Get(Continent continent) => continent.Name;
        internal static string Invoke(Continent continent) => continent.Name;
    }
    internal sealed partial class RecordIdAndUriEscaper
    {
        /// <summary>
        /// The record's ID, the value the pages' lists select and compare records by.
        /// </summary>
        internal static int Get(BaseObject record) => record.ID;

        internal static int Invoke(BaseObject record) => record.ID;

        internal static int GetId(BaseObject record) => record.ID;

        internal static int Call(BaseObject record) => record.ID;

        internal static int Resolve(BaseObject record) => record.ID;
    }
    internal sealed class NationCast
    {
        internal static Nation ToNation(object item) => item as Nation;
    }
    internal sealed class ContinentCaster
    {
        internal static Continent CastToContinent(object item) => item as Continent;
    }
    internal sealed class NoItemsSource
    {
        // The "no list" a combo's ItemsSource is set to before its items are cleared; never set.
        internal static System.Collections.IEnumerable Items;
    }
    internal sealed class MediaSourceAtAddress
    {
        internal static MediaSource Call(uint ptr) => new MediaSource(ptr);
    }
    internal sealed class MediaSourceIdValueReader
    {
        internal static int Invoke(MediaSource source) => source.ID;
    }
    internal sealed class MediaSourceNameReader
    {
        internal static string Invoke(MediaSource source) => source.Name;
    }
    internal sealed class MediaSourcePathReader
    {
        internal static string Invoke(MediaSource source) => source.Path;
    }
    internal sealed class MediaStyleReader
    {
        internal static MediaStyle Invoke(MediaSource source) => source.Style;
    }
    internal sealed class MediaSourcePeriodReader
    {
        internal static MediaPeriod Invoke(MediaSource source) => source.Period;
    }
    internal sealed class MediaScopeReader
    {
        internal static MediaScope Invoke(MediaSource source) => source.Scope;
    }
    internal sealed class MediaSourceStyleSetter
    {
        internal static void Invoke(MediaSource source, MediaStyle style) => source.Style = style;
    }
    internal sealed class MediaSourceScopeSetter
    {
        internal static void Invoke(MediaSource source, MediaScope scope) => source.Scope = scope;
    }
    internal sealed class MediaSourcePeriodSetter
    {
        internal static void Invoke(MediaSource source, MediaPeriod period) => source.Period = period;
    }
    internal sealed class StadiumUpgradeScheduleFactory
    {
        internal static StadiumUpgradeSchedule Create(uint ptr) => new StadiumUpgradeSchedule(ptr);
    }
    internal sealed class UpgradeScheduleStadiumReader
    {
        internal static Stadium Invoke(StadiumUpgradeSchedule schedule) => schedule.Stadium;
    }
    internal sealed class StadiumNameReader
    {
        internal static string Invoke(Stadium stadium) => stadium.getName();
    }
    internal sealed class UpgradeScheduleOwnerReader
    {
        internal static Club Invoke(StadiumUpgradeSchedule schedule) => schedule.Owner;
    }
    internal sealed class UpgradeScheduleCapacityReader
    {
        internal static uint Invoke(StadiumUpgradeSchedule schedule) => schedule.Capacity;
    }
    internal sealed class UpgradeEndDateReader
    {
        internal static System.DateTime Invoke(StadiumUpgradeSchedule schedule) => schedule.EndDate;
    }
    internal sealed class UpgradeScheduleStartDateSetter
    {
        internal static void Invoke(StadiumUpgradeSchedule schedule, System.DateTime date) => schedule.StartDate = date;
    }
    internal sealed class UpgradeEndDateSetter
    {
        internal static void Invoke(StadiumUpgradeSchedule schedule, System.DateTime date) => schedule.EndDate = date;
    }
    internal sealed class StadiumUpgradeCache
    {
        // The schedule the upgrade page starts from before its load reads the one in its Tag.
        internal static StadiumUpgradeSchedule Schedule;
    }

    internal sealed class StadiumStandHolder
    {
        // The stand a stand editor shows until its page sets the one to edit.
        internal static StadiumStand Stand;
    }

    internal sealed class CastHelperS
    {
        internal static StadiumStandEditor Cast(object value) => (StadiumStandEditor)value;
    }

    internal sealed class ComboBoxCast
    {
        internal static System.Windows.Controls.ComboBox Cast(object value) => (System.Windows.Controls.ComboBox)value;
    }

    internal sealed partial class StadiumUpgradeStartDateReader
    {
        internal static System.DateTime Invoke(StadiumUpgradeSchedule schedule) => schedule.StartDate;
    }

    internal sealed partial class StadiumUpgradeReducedSeatsReader
    {
        // The one schedule value the upgrade page shows that no other holder reads.
        internal static uint Invoke(StadiumUpgradeSchedule schedule) => schedule.NumberOfReducedSeats;
    }
}

namespace App2
{
    internal static class Runtime
    {
        // The stadium whose details are being edited, that the details page takes when it is shown.
        internal static Stadium CurrentEdit;
    }
}

namespace FMRTE_Framework
{
    internal sealed class FrameworkEngine
    {
        private static readonly FrameworkEngine singleton = new FrameworkEngine();

        internal static FrameworkEngine getSingleton() => singleton;

        /// <summary>
        /// Traces a page's save in the debug log: the section and the page that saves.
        /// </summary>
        internal void writeToDebugFile(string section, object page) => App2.LoggingConfigurator.ReportLogger.Debug(string.Concat(section, page));
    }
}

namespace App2
{
    internal sealed partial class ListViewHelpers
    {
        // The save trace the pages write first, under the names each page calls it by.
        internal static void Apply(int section, object page) => FMRTE_Framework.FrameworkEngine.getSingleton().writeToDebugFile(section.ToString(), page);
        internal static void TriggerEvent(int section, object page) => Apply(section, page);
        internal static void Notify(int section, object page) => Apply(section, page);
        internal static void Write(int section, object page) => Apply(section, page);
    }
    internal sealed class NoStadiumCity
    {
        // The city a stadium page links its stadium to.
        internal static City City;
    }
    internal sealed class NoStadiumOwnerClub
    {
        // The club a stadium page makes its stadium's owner.
        internal static Club Current;
    }
    internal sealed class CommonStrings
    {
        private static readonly CommonStrings singleton = new CommonStrings();
        internal const string StadiumGeneral = nameof(StadiumGeneral);

        internal static CommonStrings getSingleton() => singleton;

        internal static string getPageError(string key) => TextFormatter.Normalize(key);

        internal string Error => TextFormatter.Normalize(nameof(Error));
    }
    internal static class FrameworkPageNames
    {
        internal const string BUILDING = nameof(BUILDING);
    }
    internal static class ColorResetHelper
    {
        // The unset colour (all channels zero) that no colour picked in the dialog has.
        internal static void Reset(ref System.Windows.Media.Color colour) => colour = default(System.Windows.Media.Color);
    }
    internal static class ColorComparer
    {
        internal static bool IsDifferent(System.Windows.Media.Color a, System.Windows.Media.Color b) => a != b;
    }
    internal sealed partial class StadiumPage2
    {
        /// <summary>
        /// The stadium record at ptr, that the page edits.
        /// </summary>
        private object getCurGameObject(uint ptr) => new Stadium(ptr);
    }
    internal sealed partial class StadiumPage
    {
        /// <summary>
        /// The stand layouts the eight toggles choose between.
        /// </summary>
        private enum PackedCode
        {
            NorthSouth,
            NorthEast,
            SouthEast,
            NorthSection,
            NorthSouthEast,
            SouthSection,
            EastSection,
            End
        }
    }
    internal sealed class WeatherPanelLoader
    {
        /// <summary>
        /// Fills a season's weather panel: the weather at ptr and, of its seasons, the one target
        /// names.
        /// </summary>
        internal static void LoadPanel(SeasonWeatherPanel panel, uint ptr, object target)
        {
            Weather weather = new Weather(ptr);
            Season season = weather.Seasons.Find(s => Equals(s.Name, string.Concat(target)));
            panel.FirstGroup.Header = weather.Name;
            panel.SecondGroup.Header = season?.Name;
        }
    }
    internal sealed class CityEditorWindowInitializer
    {
        internal static void Invoke(CityEditorWindow page) => page.InitializeComponent();
    }
    internal sealed class CityAtAddress
    {
        internal static City Invoke(uint ptr) => new City(ptr);
    }
    internal sealed partial class LocalRegionNameReader
    {
        internal static string Call(LocalRegion region) => region.Name;
    }
    internal sealed partial class WeatherNameReader
    {
        internal static string Call(Weather weather) => weather.Name;
    }
    internal sealed partial class NationAndClubNameReader
    {
        internal static string Call(Nation nation) => nation.Name;
    }
    internal sealed partial class LocalRegionAtAddress
    {
        internal static LocalRegion Invoke(uint address) => Lookup(address);
    }
    internal sealed class CityLocalRegionReader
    {
        internal static LocalRegion Call(City city) => city.LocalRegion;
    }
    internal sealed class CityWeatherReader
    {
        internal static Weather Call(City city) => city.Weather;
    }
    internal sealed class RegionIndexGetter
    {
        internal static sbyte Call(City city) => city.RegionIndex;
    }
    internal sealed class CityNationReader
    {
        internal static Nation Call(City city) => city.Nation;
    }
    internal sealed class CityNationSetter
    {
        internal static void Call(City city, Nation nation) => city.setNation(nation);
    }
    internal sealed class CityRegionIndexSetter
    {
        internal static void Call(City city, sbyte index) => city.RegionIndex = index;
    }
    internal sealed class CityLocalRegionSetter
    {
        internal static void Call(City city, LocalRegion region) => city.setLocalRegion(region);
    }
    internal sealed class CityLinkSetter
    {
        internal static void Call(City city, Weather weather) => city.setWeather(weather);
    }
    internal sealed class WeatherAtAddress
    {
        internal static Weather Invoke(uint address) => new Weather(address);
    }
}

namespace App2
{
    internal static class CurrentSettings
    {
        internal static FMRTE_Framework.Settings.Config Load() => ConfigFileLoader.LoadConfig();
    }
    internal static class TranslationTracker
    {
        internal static class tracker
        {
            /// <summary>
            /// The pages whose texts are tracked, by the Id each page gives as its trkId.
            /// </summary>
            internal enum trackTranslations
            {
                ufCustomKits
            }
        }
    }
}

// The kit image view names these other products' namespaces but uses nothing from them.
namespace FMRTE_Bll { }
namespace FMRTE_Bll.Helpers { }
namespace FMRTE_Bll.BusinessObject { }
namespace FMRTE_Dal { }
namespace FMRTE_Dal.DataSets { }
namespace FMRTE_Dal.PlayerDataTableAdapters { }
namespace FMRTE_Dal.CompetitionTableAdapters { }
namespace FMRTE_Framework.Collection { }
namespace EasyPipes { }

namespace FMRTE_Video.Shirt
{
    /// <summary>
    /// The colours a kit picture's shirt, shorts and socks are painted in, from the kit's colours.
    /// </summary>
    internal static class MixColor
    {
        internal static System.Windows.Media.Color ColorMatching(KitAndColours kit) => kit.PrimaryColour;

        internal static System.Windows.Media.Color ColorMatchingShort(KitAndColours kit) => kit.PrimaryColour2;

        internal static System.Windows.Media.Color ColorMatchingSocks(KitAndColours kit) => kit.GkLineColour;
    }
}

namespace App2
{
    internal sealed class SponsorRegistry
    {
        // The sponsor a sponsor editor shows until its owner sets the one to edit.
        internal static Sponsor SelectedSponsor;
    }
    internal sealed partial class SponsorEditorInitializer
    {
        internal static void Initialize(SponsorEditor editor) => editor.InitializeComponent();
    }
    internal sealed class SponsorTypeReader
    {
        internal static SponsorType GetSponsorType(Sponsor sponsor) => sponsor.Type;
    }
    internal sealed class SponsorDateReader
    {
        internal static System.DateTime GetDate(Sponsor sponsor) => sponsor.Date;
    }
    internal sealed partial class SponsorEditor
    {
        // The editor's grid takes clicks; nothing in the program acts on them.
        private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) { }
    }
}

namespace FMRTE_Framework.GameObjects
{
    /// <summary>
    /// The kinds of club the team settings page offers.
    /// </summary>
    internal enum ClubStatus : byte
    {
        CLUB_STATUS_YOUTH,
        CLUB_STATUS_UNIVERSITY,
        CLUB_STATUS_SEMIPRO
    }
}

namespace App2
{
    internal static partial class TeamsOfClubOrNation
    {
        internal static Team[] GetTeams(Club club) => club.Teams;
    }
    internal sealed partial class ClubShortNameReader
    {
        internal static string GetShortName(Club club) => club.ShortName;
    }
    internal sealed class TeamLevelReader
    {
        internal static sbyte Invoke(Team team) => (sbyte)team.Level;
        internal static sbyte GetLevel(Team team) => (sbyte)team.Level;
    }
    internal sealed partial class FavoritesManagerAccess
    {
        internal static FMRTE_Core.Managers.FavoritesManager GetFavoritesManager() => FMRTE_Core.Managers.FavoritesManager.getInstance();
    }
    internal sealed partial class FavoriteAdder
    {
        internal static bool AddFavorite(FMRTE_Core.Managers.FavoritesManager favorites, int id, string type, string name) => favorites.AddItem(id, type, name);
    }
    internal sealed partial class SingletonThirtyTwo
    {
        internal static bool RemoveFavorite(FMRTE_Core.Managers.FavoritesManager favorites, int id, string type) => favorites.RemoveItem(id, type);
    }
}

namespace FMRTE_Framework
{
    /// <summary>
    /// The parts of a record a page writes back.
    /// </summary>
    internal enum MemoryObjectComponents
    {
        SupportersProfile
    }

    internal static class MemoryInterface
    {
        /// <summary>
        /// The supporters' profile record at ptr, that the supporters page edits.
        /// </summary>
        internal static object getMemoryObject(uint ptr) => new SupportersProfile(ptr);

        /// <summary>
        /// The page's boxes write their edits as they are typed; the save leaves its trace.
        /// </summary>
        internal static void writeToMemory(MemoryObjectComponents component, object page) => FrameworkEngine.getSingleton().writeToDebugFile(component.ToString(), page);
    }
}

namespace FMRTE_Framework.Interfaces
{
    internal static class StringsLocalization
    {
        /// <summary>
        /// The text shown for key, in the user's language.
        /// </summary>
        internal static string GetString(string key) => App2.TextFormatter.Normalize(key);
    }
}

namespace App2
{
    internal sealed partial class ClubDebtEditor
    {
        // The row's grid takes clicks; nothing in the program acts on them.
        private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) { }
    }
}

namespace App2
{
    internal sealed class PlayerHolder
    {
        // The player a contribution row makes its participant; never set by a picker yet.
        internal static Player Value;
    }
    internal sealed partial class PlayerManager
    {
        /// <summary>
        /// The text a row shows for a player: the full name.
        /// </summary>
        internal static string getLabel(Player player) => player.Fullname;
    }
    internal static partial class ClubAtAddress
    {
        internal static Club Create(uint address) => new Club(address);
    }
    internal sealed partial class WageContributionClubReader
    {
        internal static Club Invoke(WageContribution contribution) => contribution.getClub();
    }
    internal sealed partial class WageContributionFooClubReader
    {
        internal static Club Invoke(WageContribution contribution) => contribution.getFooClub();
    }
    internal sealed partial class ClubWageContributionsPage
    {
        /// <summary>
        /// One contribution row per contribution of the club, each showing its contribution.
        /// </summary>
        private void PopulateGrid()
        {
            ItemsGrid.Children.Clear();
            foreach (WageContribution contribution in SelectedContribution)
            {
                ContributionEditor editor = new ContributionEditor(contribution, _club);
                ItemsGrid.Children.Add(editor);
                editor.RefreshView();
            }
        }
    }
    internal sealed partial class ContributionEditor
    {
        // The row's grid takes clicks; nothing in the program acts on them. The change
        // buttons pick another player or club, which SaveChanges writes.
        private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) { }
        private void btnChangePlayer_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Player);
            if (picked == null) return;
            participant = new Player(picked.Value);
            ContributionLabel.Content = PlayerManager.getLabel(participant);
        }
        private void btnChangeClub_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Club);
            if (picked == null) return;
            thisClub = new Club(picked.Value);
            ClubLabel.Content = thisClub.getName();
        }
    }
}

namespace App2
{
    internal sealed class AffiliatedClubsPageInitializer
    {
        internal static void Invoke(AffiliatedClubsPage2 page) => page.InitializeComponent();
    }
    internal sealed partial class TeamClubReader
    {
        internal static Club Resolve(Team team) => team.Club;
    }
    internal sealed partial class TransferFromTeamReader
    {
        internal static Team Resolve(TransferInfo info) => info.From;
    }
    internal sealed partial class TransferToTeamReader
    {
        internal static Team Resolve(TransferInfo info) => info.To;
    }
    internal sealed partial class AffiliatedClubsPage2
    {
        /// <summary>
        /// Shows the transfer at index: the player in the first box, the fee in the second.
        /// </summary>
        private void SelectTransfer(int index)
        {
            TransferInfo transfer = transfers[index];
            FirstTextBox.Text = transfer.Player.Fullname;
            SecondTextBox.Text = transfer.Fee.ToString();
        }
    }
}

namespace FMRTE_Framework.Core
{
    internal static class StringUtils
    {
        internal static string FirstLetterLower(string text) => text.Length > 0 ? char.ToLower(text[0]) + text.Substring(1) : text;
    }

    internal static class RensUtils
    {
        /// <summary>
        /// The team's entry that tells what it is treated as from the union through.
        /// </summary>
        internal static TreatedAsUEInfo GetTeamByUniqueId(uint teamId) => new TreatedAsUEInfo(teamId);
    }

    internal static class RTEHandler
    {
        /// <summary>
        /// Whether the entry treats the team as from the union through a nation rather than an
        /// agreement.
        /// </summary>
        internal static bool IsNationTreated(TreatedAsUEInfo info) => info.Nation != null;

        /// <summary>
        /// The continents' coefficient record for the year; null when no continent has one.
        /// </summary>
        internal static EuroCoefficient GetEuroCoefficient(uint year) => System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.SelectMany(App2.GameDatabase.Continents, c => c.Coefficients), c => c.Year == year);
    }
}

namespace FMRTE_GUI.Resources
{
    /// <summary>
    /// The keys of the affiliation page's texts, that TextFormatter looks up in the user's
    /// language (with the _Default key's text where it has none).
    /// </summary>
    internal static class Strings
    {
        internal const string Dont_Ask_Again = nameof(Dont_Ask_Again);
        internal const string Dont_Ask_Again_Default = nameof(Dont_Ask_Again_Default);
        internal const string General_Error = nameof(General_Error);
        internal const string Page_Affiliations_Affiliate = nameof(Page_Affiliations_Affiliate);
        internal const string Page_Affiliations_Delete_Affiliate = nameof(Page_Affiliations_Delete_Affiliate);
        internal const string Page_Affiliations_Delete_Affiliate_Default = nameof(Page_Affiliations_Delete_Affiliate_Default);
        internal const string Page_Affiliations_Parent = nameof(Page_Affiliations_Parent);
        internal const string Question_Are_You_Sure = nameof(Question_Are_You_Sure);
        internal const string Question_Are_You_Sure_Default = nameof(Question_Are_You_Sure_Default);
        internal const string See_Affiliation_Removal_Warning = nameof(See_Affiliation_Removal_Warning);
        internal const string See_Affiliation_Removal_Warning_Default = nameof(See_Affiliation_Removal_Warning_Default);
        internal const string Window_Debug_No_Nations = nameof(Window_Debug_No_Nations);
    }
}

namespace FMRTE_GUI.Pages
{
    /// <summary>
    /// The kind of affiliation chosen for a new link; None when nothing is chosen.
    /// </summary>
    internal enum AffiliationType
    {
        None
    }

    /// <summary>
    /// What an affiliation gives the clubs, as flags ticked in the benefits list.
    /// </summary>
    [System.Flags]
    internal enum Benefits
    {
    }
}

namespace App2
{
    /// <summary>
    /// A command that runs the action it is given, always or never as the flag says.
    /// </summary>
    internal sealed partial class RelayCommand : System.Windows.Input.ICommand
    {
        private readonly System.Action<object> execute;
        private readonly bool canExecute;

        public RelayCommand(System.Action<object> execute, bool canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event System.EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => canExecute;

        public void Execute(object parameter) => execute(parameter);
    }

    /// <summary>
    /// The user's answer to a question: confirmed or not, and the "don't ask again" box.
    /// </summary>
    internal sealed partial class DialogOutcome
    {
        public bool Confirmed;
        public bool DoNotAskAgain;

        // The language page asks the same answer under this name.
        public bool Accepted => Confirmed;
    }

    /// <summary>
    /// Asks or tells the user through the confirmation dialog; a question offers Cancel too, and a
    /// box caption shows the "don't ask again" box.
    /// </summary>
    internal static partial class DialogHelper
    {
        internal static DialogOutcome ShowDialogWindow(string caption, string text, string boxText, Phase phase)
        {
            ConfirmDialog dialog = new ConfirmDialog();
            dialog.SetTitle = caption;
            dialog.SetText = text;
            dialog.SetBoolText = boxText;
            dialog.EnableOKButton = true;
            dialog.EnableCancelButton = phase == Phase.Question;
            dialog.EnableCheckBox = !string.IsNullOrEmpty(boxText);
            bool confirmed = dialog.ShowDialog() == true;
            return new DialogOutcome { Confirmed = confirmed, DoNotAskAgain = dialog.DontShow };
        }

        internal static DialogOutcome ShowMessage(string caption, string text, string boxText) => ShowDialogWindow(caption, text, boxText, Phase.First);
    }

    internal partial class CappedList<T>
    {
        /// <summary>
        /// Adds item and gives its index in the list.
        /// </summary>
        internal new uint Add(T item)
        {
            base.Add(item);
            return (uint)(Count - 1);
        }
    }

    internal sealed partial class AffiliatedClubsPage
    {
        /// <summary>
        /// The database's affiliations by their index, as Add gives it.
        /// </summary>
        private sealed class AffiliationRows
        {
            internal Affiliation this[uint index] => GameDatabase.Affiliations[(int)index];
        }

        private readonly AffiliationRows _I_AFFRW = new AffiliationRows();

        private Club obtClub(uint ptr) => new Club(ptr);

        /// <summary>
        /// The club's links, read from the game; an addition or removal is written back.
        /// </summary>
        private RecordLinks<Affiliation> getAffLinks(Club club) => club.Affiliations;

        private int getParentUid(Affiliation aff) => aff.ParentUid;

        private Club getParent(Affiliation aff) => aff.ParentClub;

        private Club affClub(Affiliation aff) => aff.AffiliatedClub;

        /// <summary>
        /// The logos are kept per game version, each under the club's ID.
        /// </summary>
        private string getLogoFolder() => FMRTE_Framework.FMRTE.GetGame().GetVersion().ToString();

        private string getClubLogo(Club club) => club.ID.ToString();

        /// <summary>
        /// Offers the affiliation kinds and the benefits (a box per flag) that a link can have.
        /// </summary>
        private void UpdateFormations()
        {
            CbAssApec.Items.Clear();
            foreach (FMRTE_GUI.Pages.AffiliationType type in System.Enum.GetValues(typeof(FMRTE_GUI.Pages.AffiliationType)))
                CbAssApec.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_GUI.Pages.AffiliationType, string>(type, TextFormatter.Normalize(type.ToString())));
            CbAssApec.DisplayMemberPath = "Value";
            CbAssApec.SelectedValuePath = "Key";
            ListBenefits.Items.Clear();
            foreach (FMRTE_GUI.Pages.Benefits benefit in System.Enum.GetValues(typeof(FMRTE_GUI.Pages.Benefits)))
                ListBenefits.Items.Add(new System.Windows.Controls.CheckBox { Content = TextFormatter.Normalize(benefit.ToString()), Tag = benefit });
        }

        /// <summary>
        /// Shows the kind and the benefits of the club's link at index.
        /// </summary>
        private void UpdateAffDetails(int index)
        {
            Affiliation aff = getAffLinks(currentClub)[index];
            CbAssApec.SelectedValue = aff.Type;
            SetCheckbox(aff.Benefits);
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e) => BtnNewMain_click();

        // The feeder-club button and the two attribute commands name work the program does
        // not hold: they do nothing yet.
        private void BtnFeederClub_click(object sender, System.Windows.RoutedEventArgs e) { }

        private void IncreaseAttributes(object parameter) { }

        private void DecreaseAttributes(object parameter) { }
    }
}
