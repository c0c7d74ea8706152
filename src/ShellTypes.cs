/*
 * The shell's small types. PageBase is the base of every editor page: the main window puts a
 * record's Id (its address) in the page's Tag, and when the page is shown load(ptr) fills it from that record;
 * when it is taken off, ReleaseResources runs. save() writes the edits back and returns the text
 * to show; trkId names the page. Pages override these under the other names that they give
 * them (the loading: LoadDetails, InitializeData, Reset; load: Load, LoadSettings, LoadAll,
 * BindControls, LoadScoutData, LoadClub; save: Save, SaveSettings, SaveLanguage; trkId: TrackId,
 * TrackingId, PageId, ResourceKey, ViewId, ComponentId), each of which the base hands on to the
 * next. IconTabItem and FileTabItem are the main window's tabs, with the
 * kinds of icon and of file their builders name. IEntityDetailView is the main window's view of the records
 * it shows.
 */
using System.Windows;
using System.Windows.Controls;

namespace App2
{
    internal class PageBase : UserControl
    {
        public PageBase()
        {
            Loaded += (sender, e) => OnLoaded();
            Unloaded += (sender, e) => ReleaseResources();
        }

        /// <summary>
        /// The base loading, which a page may run after its own. A Tag holding a record (the tabs
        /// that keep the record itself) loads its Id; a page without either (the settings pages)
        /// loads with 0.
        /// </summary>
        public virtual void OnLoaded() => LoadDetails();

        public virtual void LoadDetails() => InitializeData();

        public virtual void InitializeData() => Reset();

        public virtual void Reset()
        {
            load(Tag is uint ptr ? ptr : Tag is FMRTE_Framework.GameObjects.BaseObject record ? record.Id : 0);
        }

        public virtual void load(uint ptr) => Load(ptr);

        public virtual void Load(uint ptr) => LoadSettings(ptr);

        public virtual void LoadSettings(uint ptr) => LoadAll(ptr);

        public virtual void LoadAll(uint ptr) => BindControls(ptr);

        public virtual void BindControls(uint ptr) => LoadScoutData(ptr);

        public virtual void LoadScoutData(uint ptr) => LoadClub(ptr);

        public virtual void LoadClub(uint ptr)
        {
        }

        /// <summary>
        /// Run when the page is taken off the screen, after the page has let go of its record; the
        /// base holds nothing of its own.
        /// </summary>
        public virtual void ReleaseResources()
        {
        }

        public virtual string save() => Save();

        public virtual string Save() => SaveSettings();

        public virtual string SaveSettings() => SaveLanguage();

        public virtual string SaveLanguage()
        {
            return "";
        }

        /// <summary>
        /// Puts the page back as it was before a record was loaded; the base holds nothing of its
        /// own.
        /// </summary>
        public virtual void ResetState()
        {
        }

        internal virtual int trkId => TrackId;

        internal virtual int TrackId => TrackingId;

        internal virtual int TrackingId => PageId;

        internal virtual int PageId => ResourceKey;

        internal virtual int ResourceKey => ViewId;

        internal virtual int ViewId => ComponentId;

        internal virtual int ComponentId
        {
            get { return 0; }
        }
    }

    internal interface IEntityDetailView
    {
        void Refresh();

        void Initialize();
    }

    /// <summary>
    /// A page told of a refresh of the update status and of whether the program is activated.
    /// </summary>
    internal interface IToggleable
    {
        void SetFlags(bool refresh, bool isActivated);
    }

    /// <summary>
    /// A screen point in whole pixels, the corner the taskbar anchor gives.
    /// </summary>
    internal struct Point2
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// The main window's extra panel, shown or hidden with the record it tells of.
    /// </summary>
    internal sealed class ScoreboardView : UserControl
    {
    }

    internal class FileTabItem : TabItem
    {
        internal enum IconKind
        {
            None,
            Search,
            Player,
            Staff,
            Country,
            Stadium,
            Injury,
            Weather,
            Calendar,
            Transfer,
            Award,
            MediaSources,
            City,
            Settings,
            Envelope
        }

        /// <summary>
        /// The kind of file a tab shows (the shortlist tabs).
        /// </summary>
        internal enum TabKind
        {
            Shortlist
        }
    }

    internal sealed class IconTabItem : FileTabItem
    {
        internal const IconKind IconSearch = IconKind.Search;
        internal const IconKind IconPlayer = IconKind.Player;
        internal const IconKind IconStaff = IconKind.Staff;
        internal const IconKind IconCountry = IconKind.Country;
        internal const IconKind IconStadium = IconKind.Stadium;
        internal const IconKind IconInjury = IconKind.Injury;
        internal const IconKind IconWeather = IconKind.Weather;
        internal const IconKind IconCalendar = IconKind.Calendar;
        internal const IconKind IconTransfer = IconKind.Transfer;
        internal const IconKind IconAward = IconKind.Award;
        internal const IconKind IconMediaSources = IconKind.MediaSources;
        internal const IconKind IconCity = IconKind.City;
        internal const IconKind IconSettings = IconKind.Settings;
        internal const IconKind IconEnvelope = IconKind.Envelope;
    }
}
