/*
 * The main window's named elements, which its hand-written Connect (MainWindow4.Connect.cs) fills
 * from MainWindow.xaml in the order of their connection ids, and the flag its hand-written
 * InitializeComponent (MainWindow4.ToolWindows.cs) sets once the markup is loaded. GetInstance gives the one
 * main window, made on first use; the application shows it on start.
 */
namespace App2
{
    internal sealed partial class MainWindow4 : System.Windows.Window
    {
        /// <summary>
        /// Typed as the window class itself rather than as a child element. Like every field in
        /// this list, it is null until something assigns it.
        /// </summary>
        internal MainWindow4 Self;
        internal System.Windows.Controls.Grid headerGrid;
        internal System.Windows.Controls.Border headerBorder;
        internal System.Windows.Controls.StackPanel headerStackPanel;
        internal System.Windows.Controls.Grid contentGrid;
        internal System.Windows.Controls.Image headerImage1;
        internal System.Windows.Controls.Image headerImage2;
        internal System.Windows.Controls.Image headerImage3;
        internal System.Windows.Controls.Canvas backgroundCanvas;
        /// <summary>
        /// grdOverlay below reads this field on each access and does not copy it. It is null until
        /// this field is assigned, and it follows any later reassignment.
        /// </summary>
        internal System.Windows.Controls.Canvas overlayCanvas;
        // The name the pop-up windows give the overlay.
        internal System.Windows.Controls.Canvas grdOverlay => overlayCanvas;
        internal System.Windows.Controls.Label StatusLabel;
        internal System.Windows.Controls.Grid DetailsGrid;
        internal System.Windows.Controls.Grid playerInfoGrid;
        internal System.Windows.Controls.Button SelectButton;
        internal System.Windows.Controls.Image PhotoImage;
        internal System.Windows.Controls.Button ManageButton;
        internal System.Windows.Controls.Label footerLabel;
        internal System.Windows.Controls.StackPanel statusPanel;
        /// <summary>
        /// This is an application control type rather than a WPF one, so its members are whatever
        /// ScoreboardView defines.
        /// </summary>
        internal ScoreboardView extraPanel;
        internal System.Windows.Controls.StackPanel toolbarPanel;
        internal System.Windows.Controls.Grid toolbarGrid;
        internal System.Windows.Controls.StackPanel toolbarButtonsPanel;
        internal System.Windows.Controls.Button btnHomePage;
        internal System.Windows.Controls.Button btnSave;
        internal System.Windows.Controls.Button btnCurrentScreen;
        internal System.Windows.Controls.Button btnRefresh;
        internal System.Windows.Controls.Button editorToolBarButton;
        internal System.Windows.Controls.Button btnOnlineHelp;
        internal System.Windows.Controls.Grid toolsGrid;
        internal System.Windows.Controls.StackPanel toolsPanel;
        internal System.Windows.Controls.Button editToolbarimage;
        internal System.Windows.Controls.Button btnFilter;
        internal System.Windows.Controls.Button btnMassEdit;
        internal System.Windows.Controls.Button btnShowRetirements;
        internal System.Windows.Controls.Button btmPresetManager;
        internal System.Windows.Controls.Button btnFreezer;
        internal System.Windows.Controls.Button CountButton;
        internal System.Windows.Controls.MenuItem favoritesMenu;
        internal System.Windows.Controls.MenuItem settingsMenu;
        internal System.Windows.Controls.MenuItem helpMenu;
        internal System.Windows.Controls.Grid popupGrid;
        internal System.Windows.Controls.Primitives.Popup DropDownPopup;
        internal System.Windows.Controls.StackPanel DropDownPanel;
        /// <summary>
        /// There are ten numbered boxes, the same count as the SearchOption1 to SearchOption10
        /// settings that the holder classes write and read. chk_Filter_RetainSearchText is a
        /// separate box outside that run.
        /// </summary>
        internal System.Windows.Controls.CheckBox OptionCheckBox1;
        internal System.Windows.Controls.CheckBox OptionCheckBox2;
        internal System.Windows.Controls.CheckBox OptionCheckBox3;
        internal System.Windows.Controls.CheckBox OptionCheckBox4;
        internal System.Windows.Controls.CheckBox OptionCheckBox5;
        internal System.Windows.Controls.CheckBox OptionCheckBox6;
        internal System.Windows.Controls.CheckBox OptionCheckBox7;
        internal System.Windows.Controls.CheckBox OptionCheckBox8;
        internal System.Windows.Controls.CheckBox OptionCheckBox9;
        internal System.Windows.Controls.CheckBox OptionCheckBox10;
        internal System.Windows.Controls.CheckBox chk_Filter_RetainSearchText;
        internal System.Windows.Controls.Button btnSearchOptions_SelectAll;
        internal System.Windows.Controls.Button btnSearchOptions_Clear;
        internal System.Windows.Controls.Image searchBoxIcon;
        internal System.Windows.Controls.Image searchBoxHighlightIcon;
        internal System.Windows.Controls.Image searchBoxGreyIcon;
        internal System.Windows.Controls.TextBox SearchTextBox;
        internal System.Windows.Controls.Button SearchButton;
        internal System.Windows.Controls.Button btnSearchOptions;
        internal System.Windows.Controls.Button btnLoadGame;
        internal System.Windows.Controls.TabControl MainTabs;
        internal System.Windows.Controls.Grid footerGrid;
        internal System.Windows.Controls.Label versionLabel;
        internal System.Windows.Controls.Label TertiaryLabel;
        internal System.Windows.Controls.Label StatusLabel2;
        internal System.Windows.Controls.Label SecondaryLabel;
        /// <summary>
        /// Slider.Value is a double, the same type that VolumeSetter writes to and
        /// VolumeSettingReader reads from config.Volume, so the value passes without conversion.
        /// </summary>
        internal System.Windows.Controls.Slider volumeSlider;

        /// <summary>
        /// As a bool field it starts false, before any code sets it.
        /// </summary>
        private bool componentLoaded;

        // The window's own state, as its parts set and read it: the tab style and rating brushes
        // the theme gives (ApplyTheme), the report tab kept for reuse, the opened file pages, the
        // favourites menus and manager, the staff context menu, the search and start-up workers,
        // the game session, the backups, the build text, the last status message and the flags
        // that the start and a league selection set.
        internal System.Windows.Style tabStyle;
        /// <summary>
        /// There are five profile brushes, from low to special, then six scout brushes, from very
        /// low to excellent. None has an initializer, so anything that reads them before they are
        /// assigned gets null.
        /// </summary>
        internal System.Windows.Media.SolidColorBrush ProfileColors_low_attribute;
        internal System.Windows.Media.SolidColorBrush ProfileColors_normal_attribute;
        internal System.Windows.Media.SolidColorBrush ProfileColors_good_attribute;
        internal System.Windows.Media.SolidColorBrush ProfileColors_excellent_attribute;
        internal System.Windows.Media.SolidColorBrush ProfileColors_special_attribute;
        internal System.Windows.Media.SolidColorBrush Colors_Scout_VeryLowRating;
        internal System.Windows.Media.SolidColorBrush Colors_Scout_LowRating;
        internal System.Windows.Media.SolidColorBrush Colors_Scout_NormalRating;
        internal System.Windows.Media.SolidColorBrush Colors_Scout_GoodRating;
        internal System.Windows.Media.SolidColorBrush Colors_Scout_VeryGoodRating;
        internal System.Windows.Media.SolidColorBrush Colors_Scout_ExcellentRating;
        /// <summary>
        /// NoIconTab.Value has the same type and is never assigned, so it stays null.
        /// </summary>
        private IconTabItem activeTab;
        /// <summary>
        /// Not created here, so the list is null until assigned. NoPageList.Value, of the same
        /// type, also stays null.
        /// </summary>
        private System.Collections.Generic.List<PageBase> fileItems;
        /// <summary>
        /// There are four menus, matching the four FavoriteType kinds. None is created here.
        /// </summary>
        private System.Windows.Controls.MenuItem playerFavoritesMenu;
        private System.Windows.Controls.MenuItem staffFavoritesMenu;
        private System.Windows.Controls.MenuItem clubFavoritesMenu;
        private System.Windows.Controls.MenuItem nationFavoritesMenu;
        /// <summary>
        /// FavoritesLoader.Get supplies one through FavoritesManager.Load. FavoritesCallbackSetter
        /// then makes a given IFavoriteItemUpdated its Callback, so changes made after loading are
        /// reported there.
        /// </summary>
        private FMRTE_Core.Managers.FavoritesManager favoritesManager;
        private System.Windows.Controls.ContextMenu staffContextMenu;
        private System.Windows.Controls.MenuItem swapNationalJobMenuItem;
        private System.Windows.Controls.MenuItem swapClubJobMenuItem;
        /// <summary>
        /// There are fifteen workers from here to fmrteUpdateWorker, and none is constructed in
        /// this file. BackgroundWorker runs DoWork on a thread-pool thread, so the elements above
        /// can only be touched from code running on the dispatcher.
        /// </summary>
        private System.ComponentModel.BackgroundWorker clubsWorker;
        private System.ComponentModel.BackgroundWorker playersWorker;
        private System.ComponentModel.BackgroundWorker staffWorker;
        private System.ComponentModel.BackgroundWorker citiesWorker;
        private System.ComponentModel.BackgroundWorker nationsWorker;
        private System.ComponentModel.BackgroundWorker competitionsWorker;
        private System.ComponentModel.BackgroundWorker leagueWorker;
        private System.ComponentModel.BackgroundWorker injuriesWorker;
        private System.ComponentModel.BackgroundWorker officialsWorker;
        private System.ComponentModel.BackgroundWorker fixtureWorker;
        private System.ComponentModel.BackgroundWorker agentsWorker;
        private System.ComponentModel.BackgroundWorker awardsWorker;
        private System.ComponentModel.BackgroundWorker exportWorker;
        private System.ComponentModel.BackgroundWorker startupNoticesWorker;
        private System.ComponentModel.BackgroundWorker fmrteUpdateWorker;
        // Before the first load the window's game is not attached, in the full application's mode
        // that ReloadView installs, so ShowCurrentView can read its session.
        private GameEnvironment fmDataContext = new GameEnvironment { session = new GameSession(SwitchState.Off, SwitchState.On) };
        /// <summary>
        /// No initializer, unlike fmDataContext just above, so this is null until assigned.
        /// </summary>
        private FMRTE_Framework.BackupManager.BackupManager backupManager;
        /// <summary>
        /// Static, so the value belongs to the class and not to one window.
        /// </summary>
        private static string buildV;
        private string lastMessage;
        private bool transparencyRequested;
        /// <summary>
        /// A uint rather than a bool, starting at 0.
        /// </summary>
        private uint isPlayerMode;
        /// <summary>
        /// Internal rather than private so that GameAttachedSetter and GameAttachedCheck, which are
        /// separate classes, can write and read it.
        /// </summary>
        internal bool gameAttached;
        // The info menu's report, which a load's end enables.
        private System.Windows.Controls.MenuItem reportItem;
        /// <summary>
        /// NoSearchPanel.Value has the same type and is never assigned, so it stays null.
        /// </summary>
        private System.Windows.Controls.UserControl SearchPanel;
        internal LicenseManager licenseManager;
        /// <summary>
        /// Both pop-up windows are null until assigned.
        /// </summary>
        private FMRTE_GUI.wndActionsManager actionsWindow;
        private FMRTE_GUI.wndFreezer freezerWindow;

        /// <summary>
        /// Static, so the same reference is shared by every caller of GetInstance.
        /// </summary>
        private static MainWindow4 instance;

        /// <summary>
        /// Builds the window on the first call and returns that same object on every later call.
        /// Constructing a WPF Window needs an STA thread, so the first call must come from the UI
        /// thread.
        /// </summary>
        internal static MainWindow4 GetInstance()
        {
            // Only the first call finds null here, because the static field starts null and
            // nothing in this method clears it.
            if (instance == null)
            {
                // If the constructor throws, the assignment never happens and instance stays null.
                // The next call therefore tries to build the window again.
                instance = new MainWindow4();
            }
            return instance;
        }
    }
}
