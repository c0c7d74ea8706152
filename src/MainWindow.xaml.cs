/*
 * Builds the main window's tabbed areas on demand and handles the clicks of its top bar. Each
 * builder creates a styled TabControl, fills it with TabItems whose headers come from StringTable
 * through TextFormatter.Normalize and whose strip side and tags come from IntConstants, wraps it
 * in an outer tab with an icon, and appends that to MainTabs. The about and settings builders
 * append a fresh tab on every call. The report builder keeps its tab in the activeTab field so
 * that later calls can reselect it. Two static LogError overloads send exceptions to the log4net
 * ReportLogger.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using FMRTE_Framework.GameObjects;

using Microsoft.Win32;

namespace App2
{
    internal sealed partial class MainWindow4 : Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated
    {
        #region Functions
        #region XAML-Handlers

        /// <summary>
        /// Creates an inner TabControl with a hyperlink page and a MainWindow2 page, wraps it in a
        /// FileTabItem, appends it to MainTabs and selects it. Nothing checks for an earlier about
        /// tab, so each call adds another one.
        /// </summary>
        private void BuildAboutTabs(object uiElementContent)
        {
            TabControl _Control = new TabControl();

            #region Core>TabContent
            // Every inner TabControl in this class shares the tabStyle field and takes its strip
            // side by casting an IntConstants value to Dock.
            _Control.Style = tabStyle;

            _Control.TabStripPlacement = (Dock)IntConstants.Get(75020);

            HyperlinkWindow EditFifaPackFilePage = new HyperlinkWindow();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(67873)), Content = EditFifaPackFilePage });

            MainWindow2 _Exit = new MainWindow2();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(67962)), Content = _Exit });
            #endregion

            #region Tab
            //Attach LocalTabControl
            FileTabItem _MainTabItem = new FileTabItem() { Header = TextFormatter.Normalize(StringTable.Get(68055)), Content = _Control };

            // The icon is applied before the tab is added, so it is already set when MainTabs
            // first shows the header.
            TabIconRelay.ApplyIcon(_MainTabItem, (FileTabItem.IconKind)IntConstants.Get(75024));

            int _PID = MainTabs.Items.Add(_MainTabItem);

            // Selecting the new item brings the about area to the front straight away, unlike the
            // settings builder, which leaves selection to its caller.
            MainTabs.SelectedItem = _MainTabItem;
            #endregion
        }

        #region EditorPane

        /// <summary>
        /// Builds three levels of tabs. The outer _Control holds three core pages, then a nested
        /// positions control, a nested languages control, and the ignore-list, hotkey and notes
        /// pages. The order of the Add calls is the order of the tabs, and each TabItem carries an
        /// int Tag from IntConstants.
        /// </summary>
        private void BuildSettingsTabs()
        {
            TabControl _Control = new TabControl();

            #region Core>TabContent
            _Control.Style = tabStyle;

            _Control.TabStripPlacement = (Dock)IntConstants.Get(75028);

            SettingsWindow _Settings = new SettingsWindow();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68120)), Content = _Settings, Tag = IntConstants.Get(75032) });

            LanguageSelectionWindow _LanguageSelection = new LanguageSelectionWindow();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68207)), Content = _LanguageSelection, Tag = IntConstants.Get(75036) });

            LanguageSettingsPage _LanguageSettings = new LanguageSettingsPage();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68304)), Content = _LanguageSettings, Tag = IntConstants.Get(75040) });
            #endregion

            #region FMOne_Squad
            // The second level holds twelve GeneralPositionPage instances. Each is configured the
            // same way and differs only in its PositionType, its header and its tag.
            TabControl _Positions = new TabControl();
            _Positions.Style = tabStyle;
            _Positions.TabStripPlacement = (Dock)IntConstants.Get(75044);

            // PositionType is set in the object initializer, so it is in place before the page is
            // handed to the TabItem and shown.
            GeneralPositionPage _PositionPage1 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75048)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68371)), Content = _PositionPage1, Tag = IntConstants.Get(75052) });

            GeneralPositionPage _PositionPage2 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75056)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68492)), Content = _PositionPage2, Tag = IntConstants.Get(75060) });

            GeneralPositionPage _PositionPage3 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75064)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68607)), Content = _PositionPage3, Tag = IntConstants.Get(75068) });

            GeneralPositionPage _PositionPage4 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75072)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68728)), Content = _PositionPage4, Tag = IntConstants.Get(75076) });

            GeneralPositionPage _PositionPage5 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75080)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68845)), Content = _PositionPage5, Tag = IntConstants.Get(75084) });

            GeneralPositionPage _PositionPage6 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75088)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(68962)), Content = _PositionPage6, Tag = IntConstants.Get(75092) });

            GeneralPositionPage _PositionPage7 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75096)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69102)), Content = _PositionPage7, Tag = IntConstants.Get(75100) });

            GeneralPositionPage _PositionPage8 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75104)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69223)), Content = _PositionPage8, Tag = IntConstants.Get(75108) });

            GeneralPositionPage _PositionPage9 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75112)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69353)), Content = _PositionPage9, Tag = IntConstants.Get(75116) });

            GeneralPositionPage _PositionPage10 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75120)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69491)), Content = _PositionPage10, Tag = IntConstants.Get(75124) });

            GeneralPositionPage _PositionPage11 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75128)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69604)), Content = _PositionPage11, Tag = IntConstants.Get(75132) });

            GeneralPositionPage _PositionPage12 = new GeneralPositionPage()
            {
                PositionType = (EnumPlayerGeneralPositions)IntConstants.Get(75136)
            };

            _Positions.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69727)), Content = _PositionPage12, Tag = IntConstants.Get(75140) });

            // The whole positions control becomes a single tab of _Control, placed after the three
            // core pages.
            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69854)), Content = _Positions, Tag = IntConstants.Get(75144) });
            #endregion

            #region Core>TabContent o FMOne_Positions
            // The second nested group holds the language page and the lineup window, and is then
            // added to _Control as one tab.
            TabControl _Languages = new TabControl();
            _Languages.Style = tabStyle;
            _Languages.TabStripPlacement = (Dock)IntConstants.Get(75148);

            LanguagePage _Language = new LanguagePage();

            // The headers from here on pass two StringTable entries to Normalize, where the
            // earlier headers pass one.
            _Languages.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(69955), StringTable.Get(70056)), Content = _Language, Tag = IntConstants.Get(75152) });

            LineupWindow _Lineup = new LineupWindow();

            _Languages.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(70083), StringTable.Get(22640)), Content = _Lineup, Tag = IntConstants.Get(75156) });

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(70178), StringTable.Get(70251)), Content = _Languages, Tag = IntConstants.Get(75160) });

            IgnoreListPage _IgnoreList = new IgnoreListPage();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(70292), StringTable.Get(70361)), Content = _IgnoreList, Tag = IntConstants.Get(75164) });

            HotKeyEditorPage _HotKeys = new HotKeyEditorPage();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(70392), StringTable.Get(70443)), Content = _HotKeys, Tag = IntConstants.Get(75168) });

            ContractRecord _Notes = new ContractRecord();

            _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(70458), StringTable.Get(70537)), Content = _Notes, Tag = IntConstants.Get(75172) });

            // The outer tab is an IconTabItem rather than a FileTabItem, and it gets the settings
            // icon from TabIconSink.
            IconTabItem _MainTabControlTab = new IconTabItem() { Header = TextFormatter.Normalize(StringTable.Get(70552)), Content = _Control };

            TabIconSink.ApplyIcon(_MainTabControlTab, IconTabItem.IconSettings);

            // The tab is appended but not selected here; FMRTE_Settings_Click chooses the
            // selection afterwards.
            MainTabs.Items.Add(_MainTabControlTab);
            #endregion
        }

        /// <summary>
        /// Shows the report area, holding notifications and event subscriptions. It builds the area
        /// only when activeTab does not already hold a usable tab, and it selects activeTab at the
        /// end in every case except the early return.
        /// </summary>
        private void EnsureReportTab()
        {
            // The result of ShowDialogWithFlags is turned into 1 or 0 and compared with a
            // constant. On a match the method returns before anything is built or selected.
            if ((ShowDialogWithFlags(IntConstants.Get(75176) != 0, IntConstants.Get(75180) != 0) ? 1 : 0) == IntConstants.Get(75184))
                return;

            // When activeTab is null, a constant alone decides the check. Otherwise the check
            // compares whether MainTabs still contains the cached tab. When the check holds,
            // activeTab is reset to NoIconTab.Value, which makes the next block build a new
            // tab.
            if (activeTab == null ? IntConstants.Get(75192) != 0 : (MainTabs.Items.Contains(activeTab) ? 1 : 0) == IntConstants.Get(75188))
                activeTab = NoIconTab.Value;

            // Building happens only when activeTab equals NoIconTab.Value. If the cached tab
            // survives the check, it is reused and no duplicate is added.
            if (activeTab == NoIconTab.Value)
            {
                TabControl _Control = new TabControl();
                _Control.Style = tabStyle;
                _Control.TabStripPlacement = (Dock)IntConstants.Get(75196);

                NotificationsWindow _Notifications = new NotificationsWindow();

                _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(58241)), Content = _Notifications, Tag = IntConstants.Get(75200) });

                EventSubscriptionPage _Subscriptions = new EventSubscriptionPage();

                _Control.Items.Add(new System.Windows.Controls.TabItem() { Header = TextFormatter.Normalize(StringTable.Get(70623)), Content = _Subscriptions, Tag = IntConstants.Get(75204) });

                IconTabItem _ReportTab = new IconTabItem() { Header = TextFormatter.Normalize(StringTable.Get(58241)), Content = _Control };

                TabIconSink.ApplyIcon(_ReportTab, IconTabItem.IconEnvelope);

                // activeTab is assigned before AddTab, so the SelectCachedTab call below selects
                // the tab that was just built.
                activeTab = _ReportTab;
                AddTab(_ReportTab);
            }

            // This runs on both paths, so it selects either the reused tab or the new one.
            SelectCachedTab();
        }

        /// <summary>
        /// Appends a tab to MainTabs without selecting it. EnsureReportTab passes an IconTabItem
        /// here, so this parameter also accepts that type.
        /// </summary>
        private void AddTab(FileTabItem tab)
        {
            MainTabs.Items.Add(tab);
        }

        /// <summary>
        /// Makes the tab cached in activeTab the current MainTabs selection.
        /// </summary>
        private void SelectCachedTab()
        {
            MainTabs.SelectedItem = activeTab;
        }

        #endregion

        #region RootedMainBar
        // event handlers ... 

        private void FMRTE_Settings_Click(object sender, RoutedEventArgs e)
        {
            // BuildSettingsTabs appends its tab last but does not select it. The next statement
            // then selects the item that lies IntConstants.Get(75208) places back from the item
            // count.
            BuildSettingsTabs();
            //Select the last

            MainTabs.SelectedIndex = MainTabs.Items.Count - IntConstants.Get(75208);
        }

        /// <summary>
        /// Passes a StringTable entry to Process.Start so the shell opens it. Any exception is
        /// caught and discarded, so a failed launch leaves the window unchanged.
        /// </summary>
        private void FMRTE_HomePage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(StringTable.Get(70722));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a new about tab on each click. Exceptions thrown while building are caught and
        /// discarded, so the click never ends with an error.
        /// </summary>
        private void FMRTE_About_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                BuildAboutTabs(ObjectHolder.Value);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region CalendarBar
        /// <summary>
        /// The calendar button does one thing only: it calls ResetSummary.
        /// </summary>
        private void btnCalendar_Click(object sender, RoutedEventArgs e)
        {
            ResetSummary();
        }
        #endregion
        #endregion

        public MainWindow4()
        {
            InitializeComponent();
        }

        #region Utility Functions

        /// <summary>
        /// Writes at error level to the shared ReportLogger, with p as the message and ex as the
        /// attached exception.
        /// </summary>
        public static void LogError(Exception ex, string p)
        {
            LoggingConfigurator.ReportLogger.Error(p, ex);
        }


        /// <summary>
        /// Uses an empty message, so only the exception details describe the failure.
        /// </summary>
        public static void LogError(Exception ex)
        {
            LogError(ex, "");
        }
        #endregion
        #endregion
    }
}
