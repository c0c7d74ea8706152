/*
 * Sets up and tears down the main window and routes errors and record openings through it.
 * Unhandled exceptions from the thread and dispatcher hooks go to one handler, which logs the
 * error at once and queues its dialog on the application dispatcher; ReportException does the same
 * for errors the code reports itself. Window_Initialized and Window_Loaded read the configuration
 * and build the window's state, and start two background workers. Window_Closing writes geometry,
 * volume and search options back to the configuration. Favourite menu items and other views open
 * records through OpenEntity, which picks a tab builder by the record's runtime type.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using FMRTE_Core.Managers;
using FMRTE_Core;
using FMRTE_Framework.GameObjects;
// The licence store the loaded handler installs (WorkData) is the welcome window.
using WorkData = App2.WelcomeWindow;

namespace App2
{
    internal sealed partial class MainWindow4 : Window, IEntityDetailView, IFavoriteItemUpdated
    {
        /// <summary>
        /// Appends a diagnostic block to a file in the application's base directory, which
        /// FileMode.Append creates if it is missing. The block holds a banner, the current time and
        /// date, an environment summary and the caller's details. Any failure, such as a locked
        /// file, only shows a message box and is not rethrown.
        /// </summary>
        public static void WriteDiagnosticReport(System.Text.StringBuilder details)
        {
            try
            {
                string path = StringConcatenation.Concatenate(System.AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(70765));
                var report = new System.Text.StringBuilder();
                // AppendLine returns the same builder, so versionLine, cacheLine, osLine and
                // servicePackLine all refer to report itself. buildV is filled in by
                // Window_Loaded, so a report written before the load ends carries whatever buildV
                // held then.
                var versionLine = report.AppendLine(
                                StringConcatenation.Concatenate(StringTable.Get(24545), buildV));
                var cacheLine = report.AppendLine(
                                StringConcatenation.Concatenate(StringTable.Get(24576), SkinNameAndGameFileVersionReader.Get()));
                var osLine =
                                    report.AppendLine(StringConcatenation.Concatenate(StringTable.Get(24603), System.Environment.OSVersion.VersionString));
                var servicePackLine = report.AppendLine(
                                StringConcatenation.Concatenate(StringTable.Get(24622), System.Environment.OSVersion.ServicePack));
                // The module flag read from game memory is compared with a flag from the constants
                // table; only the leading text differs between the two branches, and both carry
                // the module's version.
                if (ModuleWsmFlagReader.Invoke(MemoryAccess.Instance) == (IntConstants.Get(75532) != 0))
                    report.AppendLine(
                                    StringJoiner.JoinThreeStrings(StringTable.Get(70798),
                                        ModuleVersionReader.Invoke(MemoryAccess.Instance),
                                        StringTable.Get(70861)));
                else
                    report.AppendLine(
                                    StringJoiner.JoinThreeStrings(StringTable.Get(70866),
                                        ModuleVersionReader.Invoke(MemoryAccess.Instance),
                                        StringTable.Get(70861)));

                using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Append))
                {
                    using (StreamWriter writter = new StreamWriter(stream))
                    {
                        writter.WriteLine(StringTable.Get(70903));
                        writter.WriteLine(StringTable.Get(71043));
                        writter.WriteLine(StringTable.Get(70903));
                        writter.WriteLine("");
                        writter.WriteLine(
                            FourStringJoiner.JoinFour(StringTable.Get(20084),
                                System.DateTime.Now.ToShortTimeString(), StringTable.Get(44775), System.DateTime.Now.ToShortDateString()));
                        writter.WriteLine("");
                        // The environment summary comes first, then a separator line from the
                        // string table, then the caller's details.
                        writter.WriteLine(report.ToString());
                        writter.WriteLine(StringTable.Get(71183));
                        writter.WriteLine(details.ToString());
                        writter.Close();
                        stream.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // The message combines a fixed prefix with the exception's message; the dialog
                // result is not used.
                MessageBoxResult result = MessageBox.Show(StringConcatenation.Concatenate(StringTable.Get(71218), e.Message));
            }
        }
        /// <summary>
        /// Shows an error dialog and logs the error. An empty message or caption is swapped for the
        /// exception's own message or a default caption, depending on how the empty-string test
        /// compares with the constant flags.
        /// </summary>
        public static void ReportException(Exception error, string message, string caption)
        {
            ErrorDialogContext context = new ErrorDialogContext();
            context.Caption = "";
            context.Message = "";
            // The test is message.Equals(""), compared against a flag from the constants table, so
            // which branch takes the caller's text depends on that flag as well as on the text.
            if (message.Equals("") == (IntConstants.Get(75540) != 0))
                context.Message = message;
            else
                context.Message = error.Message;

            if (caption.Equals("") == (IntConstants.Get(75544) != 0))
                context.Caption = caption;
            else
                context.Caption = StringTable.Get(4003);

            // BeginInvoke only queues the dialog, so it returns at once and LogError runs before
            // the dialog appears; the call also works from a non-UI thread.
            System.Windows.Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(75548),
                new DispatcherOperationCallback(context.ShowMessage), ObjectHolder.Value);
            LogError(error);
        }
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            HandleUnhandledException(ex);
        }
        /// <summary>
        /// Setting Handled keeps WPF from ending the application on this exception; the error is
        /// then shown and logged like any other unhandled one.
        /// </summary>
        private static void CurrentDispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            Exception ex = e.Exception;
            HandleUnhandledException(ex);

        }
        /// <summary>
        /// Shared end of all unhandled-error paths. The dialog is queued at a priority taken from
        /// the constants table, the returned operation is not awaited, and the error is logged
        /// straight away.
        /// </summary>
        private static void HandleUnhandledException(Exception error)
        {
            var state = new ErrorState();
            state.Error = error;
            DispatcherOperation dispatcherMethod = System.Windows.Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(75648), new DispatcherOperationCallback(state.ShowError), ObjectHolder.Value);
            LogError(state.Error);
        }
        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            HandleUnhandledException(e.Exception);
        }
        /// <summary>
        /// Runs before the window is first shown, which is why AllowsTransparency can still be
        /// changed here; WPF refuses that change once the window is visible.
        /// </summary>
        private void Window_Initialized(object sender, EventArgs e)
        {
            try
            {
                string[] args = Environment.GetCommandLineArgs();
                // Any argument that contains the table string sets the request; it is a substring
                // match, not an exact one, and several matches have the same effect as one.
                foreach (string arg in args)
                {
                    if (arg.Contains(StringTable.Get(72345)))
                        transparencyRequested = true;
                }
                if (transparencyRequested == (IntConstants.Get(75668) != 0))
                    AllowsTransparency = IntConstants.Get(75672) != 0;
                // The configuration is read before the theme, search options and actions that
                // follow depend on it. Any exception stops the remaining steps and is logged and
                // shown, and the window still opens.
                SettingsFileStore.Invoke(AppPaths.Configuration);
                ApplyTheme(IntConstants.Get(75676) != 0);
                LoadSearchOptions();
                AttachDropDownHandlers();
                GeneratorConfig.Initialize();
                RegisterActions();
                RefreshOverlay();
                LoadBackupManager();
            }
            catch (Exception ex)
            {
                LogError(ex);
                MessageBoxResult dialogResult = MessageBox.Show(ex.Message, StringTable.Get(72376), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The configuration is read again here, after Initialized, so the values below see
                // the stored settings.
                SettingsFileStore.Invoke(AppPaths.Configuration);

                SharedHolderTwentyFour.Get(this, LicenseManager.GetInstance());
                StaticHolder06.Get(this).SetLicenseStore(new WorkData());
                // Framework actions that need to open records call back into this window through
                // this delegate.
                FMRTE_Framework.ActionsCenter.ActionManager.OpenRecords = OpenTabRecords;
                // The slider starts at the stored volume; Window_Closing writes the slider's value
                // back.
                volumeSlider.Value = VolumeSettingReader.Invoke(AppPaths.Configuration);
                SecondaryLabel.Content = "";
                StatusLabel2.Content = "";
                TertiaryLabel.Content = "";
                // The label first shows the prefix and the full assembly version; the skin and
                // game-file version is appended further down.
                versionLabel.Content = StringConcatenation.Concatenate(StringTable.Get(38650), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

                buildV = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() ?? "";
                UpdateVersionInfo();
                int major = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
                int minor = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;
                int build = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build;
                int revision = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;
                Title = string.Concat(new object[] { StringTable.Get(38650), major, StringTable.Get(5236), minor, StringTable.Get(5236), build, StringTable.Get(72429), revision, StringTable.Get(19486) });
                versionLabel.Content = ThreeObjectConcatenator.ConcatThree(versionLabel.Content, TextFormatter.Normalize(StringTable.Get(72446)), SkinNameAndGameFileVersionReader.Get());
                ResetState();

                // Both workers run DoWork on thread-pool threads, so anything they show must go
                // through the dispatcher.
                startupNoticesWorker = new BackgroundWorker();
                startupNoticesWorker.DoWork += new DoWorkEventHandler(worker_StartupNotices_DoWork);
                startupNoticesWorker.RunWorkerAsync();

                fmrteUpdateWorker = new BackgroundWorker();
                fmrteUpdateWorker.DoWork += new DoWorkEventHandler(worker_FMRTEUpdate_DoWork);
                fmrteUpdateWorker.RunWorkerAsync();

                favoritesManager = FavoritesLoader.Get();
                // The window is registered as the favourites manager's callback target; it
                // implements IFavoriteItemUpdated for this.
                FavoritesCallbackSetter.Invoke(favoritesManager, this);

                // The info menu runs the window's report (ExportAndOpenReport, of its info
                // methods) under the title of that report's dialog, once a load has ended
                // (OnLoadCompleted enables it): its traces look in the loaded records.
                reportItem = new MenuItem();
                reportItem.Header = StringTable.GetString(78127);
                reportItem.IsEnabled = false;
                reportItem.Click += (item, args) => ExportAndOpenReport();
                helpMenu.Items.Add(reportItem);
            }
            catch (Exception ex)
            {
                LogError(ex);
                // Shows the exception's message, a separator and the inner exception together,
                // after logging.
                MessageBoxResult dialogResult = MessageBox.Show(
                    ThreeObjectConcatenator.ConcatThree(ex.Message, StringTable.Get(72511), ex.InnerException));
            }
        }

        /// <summary>
        /// Saves search options and the configuration, then shuts the whole application down, so
        /// closing this window ends the program.
        /// </summary>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveSearchOptions();
            StateHolderHundredSeven.Invoke(AppPaths.Configuration);
            System.Windows.Application.Current.Shutdown();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            // While maximized, Top/Left/Width/Height describe the maximized frame. RestoreBounds
            // holds the normal-size bounds, so those are saved together with the maximized flag
            // for the next start.
            if (this.WindowState == WindowState.Maximized)
            {
                WindowTopSetting.Invoke(AppPaths.Configuration, this.RestoreBounds.Top);
                WindowLeftSetter.Invoke(AppPaths.Configuration, this.RestoreBounds.Left);
                WindowHeightSetter.Invoke(AppPaths.Configuration, this.RestoreBounds.Height);
                WindowWidthSetter.Invoke(AppPaths.Configuration, this.RestoreBounds.Width);
                WindowMaximizedSetter.Invoke(AppPaths.Configuration, true);
            }
            else
            {
                WindowTopSetting.Invoke(AppPaths.Configuration, this.Top);
                WindowLeftSetter.Invoke(AppPaths.Configuration, this.Left);
                WindowHeightSetter.Invoke(AppPaths.Configuration, this.Height);
                WindowWidthSetter.Invoke(AppPaths.Configuration, this.Width);
                WindowMaximizedSetter.Invoke(AppPaths.Configuration, false);
            }
            VolumeSetter.Invoke(AppPaths.Configuration, volumeSlider.Value);
            // Search options and the configuration are written here and again in Window_Unloaded,
            // so on a normal close they are written twice.
            SaveSearchOptions();
            StateHolderHundredSeven.Invoke(AppPaths.Configuration);
            ReleaseResources();
        }


        /// <summary>
        /// Passes the window and both flags to the delegate in LookupHolder.Lookup and returns its
        /// result.
        /// </summary>
        private bool ShowDialogWithFlags(bool firstFlag = true, bool secondFlag = true)
        {

            return LookupHolder.Lookup.Invoke(this, firstFlag, secondFlag);
        }

        private bool ConfirmClose()
        {
            // The result is that of the license manager's own dialog, called with the flags true
            // and false.
            if (LicenseManager.GetInstance().ShowDialogWithFlags(true, false))
            {
                return true;
            }
            return false;
        }




        /// <summary>
        /// Runs on a worker thread. Days is the whole-day part of the gap, e.g. a last check 36
        /// hours ago gives 1. The result of the comparison with the day limit is matched against a
        /// flag from the constants table to decide whether the shell launcher runs.
        /// </summary>
        private void worker_FMRTEUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime lastUpdateCheck = LastUpdateCheck.Invoke(AppPaths.Configuration);
            DateTime now = DateTime.Now;
            if ((now.Subtract(lastUpdateCheck).Days < IntConstants.Get(75788)) == (IntConstants.Get(75792) != 0))
            {
                ShellLauncher.Run(IntConstants.Get(75796) != 0, NoUpdateCheckPage.Value);
            }
        }

        private void NoOp()
        {
        }


        private void CustomFavoriteClicked_Player(object sender, RoutedEventArgs e)
        {
            // The menu item's Tag must hold a boxed int id; the (int) cast throws for any other
            // Tag.
            FrameworkElement element = MenuItemCaster.ToMenuItem(e.Source);
            int id = (int)element.Tag;
            Player player = GameDatabase.Players.Find(player1 => player1.GetId() == id);
            // Find's result is compared with the NoBaseObject sentinel, so nothing opens when no
            // player has that id.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(player, NoBaseObject.Value))
                OpenEntity(player, false, "");
        }

        private void CustomFavoriteClicked_Staff(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = MenuItemCaster.ToMenuItem(e.Source);
            int id = (int)element.Tag;
            Staff staff = GameDatabase.Staff.Find(staff1 => staff1.GetId() == id);
            // When no active staff member has the id, the reserve staff list is searched next; a
            // record found in neither list leaves staff at the sentinel, and nothing opens.
            if (BaseObjectComparer.IsSameObject(staff, NoBaseObject.Value))
                staff = GameDatabase.ReserveStaff.Find(
                    (Staff reserve) => reserve.GetId() == id);

            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(staff, NoBaseObject.Value))
                OpenEntity(staff, false, "");
        }

        private void CustomFavoriteClicked_Club(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = MenuItemCaster.ToMenuItem(e.Source);
            int id = (int)element.Tag;
            Club club = GameDatabase.Clubs.Find(club1 => club1.GetId() == id);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(club, NoBaseObject.Value))
                OpenEntity(club, false, "");
        }

        private void CustomFavoriteClicked_Nation(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = MenuItemCaster.ToMenuItem(e.Source);
            int id = (int)element.Tag;
            Nation nationality = GameDatabase.Nations.Find(nationality1 => nationality1.GetId() == id);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(nationality, NoBaseObject.Value))
                OpenEntity(nationality, false, "");
        }

        /// <summary>
        /// Opens a record from another view (a notification's club list) as a favourite opens.
        /// </summary>
        internal void OpenRecord(object entity) => OpenEntity(entity, false, "");

        /// <summary>
        /// Opens a record in a tab of its own: the builder for the record's kind adds the tab, which
        /// is then selected. With compact set, a staff member gets the shorter staff view.
        /// </summary>
        private void OpenEntity(object entity, bool compact, string section)
        {
            // The tab count before building tells whether a builder added a tab. A record of a
            // kind not listed here adds nothing and leaves the current selection as it is.
            int count = MainTabs.Items.Count;
            // The first matching type test wins, so PlayerStaff is tested before Player and Staff.
            if (entity is PlayerStaff) BuildPlayerStaffTabs(entity);
            else if (entity is Player) BuildPlayerTabs(entity);
            else if (entity is Staff) { if (compact) BuildCompactStaffTabs(entity); else BuildStaffTabs(entity); }
            else if (entity is Nation) BuildNationTabs(entity);
            else if (entity is Stadium) BuildStadiumTab(entity);
            else if (entity is Injury) BuildInjuryTab(entity);
            else if (entity is LocalRegion) BuildLocalRegionTab(entity);
            else if (entity is Weather) BuildWeatherTab(entity);
            else if (entity is Award) BuildAwardTab(entity);
            else if (entity is MediaSource) BuildMediaSourcesTab(entity);
            else if (entity is City) BuildCityTab(entity);
            else if (entity is Agent) BuildStaffTab(entity);
            else if (entity is Official) BuildOfficialTab(entity);
            else if (entity is Club club) BuildClubTabs(club);
            else if (entity is League league) BuildLeagueTabs(league);
            if (MainTabs.Items.Count > count)
                MainTabs.SelectedIndex = MainTabs.Items.Count - 1;
        }

        /// <summary>
        /// A club's tab: one inner tab per page that loads a club, each page and its tab holding
        /// the club's Id; the outer tab, headed by the club's name, holds the Club itself. There is
        /// no club icon, so it takes the stadium's.
        /// </summary>
        private void BuildClubTabs(Club club)
        {
            TabControl clubTabs = new TabControl { Style = tabStyle };
            // Eight pages, added in this order, so the inner tabs appear in this order too.
            foreach (PageBase page in new PageBase[] { new TeamSettingsPage(), new PlayerListWindow(), new AffiliatedClubsPage(), new AffiliatedClubsPage2(), new ClubWageContributionsPage(), new ClubEditor(), new KitColourWindow(), new TacticsEditorWindow() })
                AddRecordPage(clubTabs, page, club.Id);
            IconTabItem clubTab = new IconTabItem { Header = NationAndClubNameReader.Invoke(club), Content = clubTabs, Tag = club };
            TabIconSink.Invoke(clubTab, IconTabItem.IconStadium);
            MainTabs.Items.Add(clubTab);
        }

        /// <summary>
        /// A competition's tab, built as the club's: its colours and dates page and its prize page
        /// hold the league's Id, and the coefficient editor shows the season the league spans; the
        /// outer tab, headed by the league's name, holds the League, whose colours the details
        /// panel then shows.
        /// </summary>
        private void BuildLeagueTabs(League league)
        {
            TabControl leagueTabs = new TabControl { Style = tabStyle };
            foreach (PageBase page in new PageBase[] { new ColorSettingsPage(), new PrizeMoneyPage() })
                AddRecordPage(leagueTabs, page, league.Id);
            CoefficientEditor coefficient = new CoefficientEditor();
            // The season's end year is passed as the first argument as well, e.g. a league from
            // 2023 to 2024 gives (2024, 2023, 2024).
            coefficient.LoadCoefficient((uint)league.End.Year, league.Begin.Year, league.End.Year);
            // The inner tab's header is read from the editor's title label after the load has run.
            leagueTabs.Items.Add(new TabItem { Header = coefficient.TitleLabel.Content, Content = coefficient });
            MainTabs.Items.Add(new IconTabItem { Header = league.Name, Content = leagueTabs, Tag = league });
        }

        /// <summary>
        /// A page of a record's tab: the page and its tab hold the record's Id. The kit and tactics
        /// pages are headed as the nation's tab heads them; the other pages have no heading text
        /// in the program, so they are headed by their trkId.
        /// </summary>
        private static void AddRecordPage(TabControl tabs, PageBase page, uint id)
        {
            page.Tag = id;
            // The cast to object gives the conditional a common type across its three branches.
            object header = page is KitColourWindow ? TextFormatter.Normalize(StringTable.GetString(66428))
                : page is TacticsEditorWindow ? TextFormatter.Normalize(StringTable.GetString(66863), StringTable.GetString(22944))
                : (object)page.trkId;
            tabs.Items.Add(new TabItem { Header = header, Content = page, Tag = id });
        }

        /// <summary>
        /// The start-up notices: the confirm dialog the configuration asks for is queued on the
        /// application's dispatcher.
        /// </summary>
        private void worker_StartupNotices_DoWork(object sender, DoWorkEventArgs e)
        {
            // Called on the worker thread; the dialog itself runs when the dispatcher reaches the
            // queued call.
            ScheduleDispatcherCallback();
        }

        /// <summary>
        /// The running build, as Window_Loaded read it, is shown by the version label and the
        /// title that it sets next; the footer is the detail panel's, so nothing more is shown.
        /// </summary>
        private void UpdateVersionInfo()
        {
        }

        /// <summary>
        /// On closing: the search workers still running are asked to stop, and the pages the window
        /// opened let go of their records.
        /// </summary>
        private void ReleaseResources()
        {
            // Workers that were never created are null and skipped. CancelAsync only sets
            // CancellationPending and does not wait, so a worker may still be running when closing
            // goes on.
            foreach (BackgroundWorker worker in new[] { clubsWorker, playersWorker, staffWorker, citiesWorker, nationsWorker, competitionsWorker, leagueWorker, injuriesWorker, officialsWorker, fixtureWorker, agentsWorker, awardsWorker, exportWorker })
            {
                if (worker != null && worker.IsBusy)
                    worker.CancelAsync();
            }
            if (fileItems != null)
            {
                foreach (PageBase page in fileItems)
                    page.ReleaseResources();
                // The list is emptied after each page is released, so a second call does not
                // release the same pages again.
                fileItems.Clear();
            }
        }

        /// <summary>
        /// The window's own keys: Ctrl+S saves the page shown, F5 reads it again from the game.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The window handles the preview (tunnelling) event, so it sees the key before the
            // focused control. Modifiers must equal Control exactly, so Ctrl+Shift+S does not
            // save.
            if (e.Key == System.Windows.Input.Key.S && System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
            {
                // KeyEventArgs is a RoutedEventArgs, so it can be passed to the button handlers;
                // Handled stops the key from reaching the focused control.
                btnSave_Click(sender, e);
                e.Handled = true;
            }
            else if (e.Key == System.Windows.Input.Key.F5)
            {
                btnRefresh_Click(sender, e);
                e.Handled = true;
            }
        }
    }
}
