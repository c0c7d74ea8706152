/*
 * Handles the main window's toolbar clicks, the search-option popup, the check run when the view
 * is shown, and a background loop that keeps the loaded data current. Link buttons pass strings
 * from StringTable to Process.Start, and most tool buttons first call ShowDialogWithFlags and open
 * their window depending on its result. ShowCurrentView branches on the session mode to reload the
 * view, relaunch the program, or show a ConfirmDialog. worker_dataUpdate_DoWork runs off the UI
 * thread, refreshes fmDataContext on a timer, watches a process id, and routes every status update
 * through the Dispatcher to UpdateStatusLabels.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using FMRTE_Core.Managers;

namespace App2
{


    /// <summary>
    ///     Interaction logic for MainWindow4.xaml
    /// </summary>
    internal sealed partial class MainWindow4 : Window, IEntityDetailView, IFavoriteItemUpdated
    {
        // The staff filter and the action window, made on first use (ShowSharedWindow,
        // ShowDetailWindow) and kept for the next.
        private StaffFilterPopup sharedWindow;
        private ActionWindow detailWindow;

        private void btnDonate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The target comes from StringTable; any exception from Process.Start is caught
                // and discarded, so a failed launch leaves the window unchanged.
                Process.Start(StringTable.Get(60132));
            }
            catch (Exception donate_Ex)
            {
            }
        }
        private void btnHomePage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(StringTable.Get(70722));
            }
            catch (Exception hp_ex)
            {
            }
        }
        private void btnOnlineHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(StringTable.Get(75399));
            }
            catch (Exception help_ex)
            {
            }
        }
        private void btnShowFutureTransfers_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other tool buttons, this one runs no ShowDialogWithFlags check and hands
            // the window, sender and event args straight to the shared delegate.
            ShortlistWindowOpener.Sentinel.Invoke(this, sender, e);
        }
        private void btnShowRetirements_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialogWithFlags gets two flags read from IntConstants; its bool result, turned
            // into 1 or 0, is compared with a third constant, and the shortlist tab opens only
            // when they differ.
            if ((ShowDialogWithFlags(IntConstants.Get(76200) != 0, IntConstants.Get(76204) != 0) ? 1 : 0) != IntConstants.Get(76208))
            {
                OpenShortlistTab();
            }
        }
        private void btnFilter_Click(object sender, RoutedEventArgs e)
        {
            ShowSharedWindow();
        }
        private void btnMassEdit_Click(object sender, RoutedEventArgs e)
        {
            if ((ShowDialogWithFlags(IntConstants.Get(76212) != 0, IntConstants.Get(76216) != 0) ? 1 : 0) != IntConstants.Get(76220))
            {
                ShowDetailWindow();
            }

        }
        private void btmPresetManager_Click(object sender, RoutedEventArgs e)
        {
            // Same check as the other tool buttons, written as an early return: a result equal to
            // the constant skips ShowActionsWindow.
            if ((ShowDialogWithFlags(IntConstants.Get(76224) != 0, IntConstants.Get(76228) != 0) ? 1 : 0) == IntConstants.Get(76232))
                return;
            ShowActionsWindow();
        }

        private void btnFreezer_Click(object sender, RoutedEventArgs e)
        {
            if ((ShowDialogWithFlags(IntConstants.Get(76236) != 0, IntConstants.Get(76240) != 0) ? 1 : 0) != IntConstants.Get(76244))
            {
                ShowFreezerWindow();
            }
        }
        private void btnNotifications_Click(object sender, RoutedEventArgs e)
        {
            if ((ShowDialogWithFlags(IntConstants.Get(76248) != 0, IntConstants.Get(76252) != 0) ? 1 : 0) != IntConstants.Get(76256))
            {
                RefreshShortlist();
            }

        }

        private void serachBox_Left_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Entering the search box sets the popup state directly from a constant rather than
            // toggling it.
            DropDownPopup.IsOpen = IntConstants.Get(76260) != 0;
        }
        private void btnSearchOptions_Click(object sender, RoutedEventArgs e)
        {
            // Toggles through an integer comparison: the current IsOpen, as 1 or 0, is compared
            // with a constant, and the result becomes the new state.
            DropDownPopup.IsOpen = (DropDownPopup.IsOpen ? 1 : 0) == IntConstants.Get(76264);
        }
        private void btnSearchOptions_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            // All ten option boxes are set from constants; the Clear handler below repeats the
            // same steps with its own set of constants.
            OptionCheckBox1.IsChecked = IntConstants.Get(76268) != 0;
            OptionCheckBox2.IsChecked = IntConstants.Get(76272) != 0;
            OptionCheckBox3.IsChecked = IntConstants.Get(76276) != 0;
            OptionCheckBox4.IsChecked = IntConstants.Get(76280) != 0;
            OptionCheckBox5.IsChecked = IntConstants.Get(76284) != 0;
            OptionCheckBox6.IsChecked = IntConstants.Get(76288) != 0;
            OptionCheckBox7.IsChecked = IntConstants.Get(76292) != 0;
            OptionCheckBox8.IsChecked = IntConstants.Get(76296) != 0;
            OptionCheckBox9.IsChecked = IntConstants.Get(76300) != 0;
            OptionCheckBox10.IsChecked = IntConstants.Get(76304) != 0;
            // The new checkbox states are saved first, and only then is the helper given the
            // configuration path, so it always runs after the states are in place.
            SaveSearchOptions();
            StateHolderHundredSeven.Invoke(AppPaths.Configuration);
        }
        private void btnSearchOptions_Clear_Click(object sender, RoutedEventArgs e)
        {
            OptionCheckBox1.IsChecked = IntConstants.Get(76308) != 0;
            OptionCheckBox2.IsChecked = IntConstants.Get(76312) != 0;
            OptionCheckBox3.IsChecked = IntConstants.Get(76316) != 0;
            OptionCheckBox4.IsChecked = IntConstants.Get(76320) != 0;
            OptionCheckBox5.IsChecked = IntConstants.Get(76324) != 0;
            OptionCheckBox6.IsChecked = IntConstants.Get(76328) != 0;
            OptionCheckBox7.IsChecked = IntConstants.Get(76332) != 0;
            OptionCheckBox8.IsChecked = IntConstants.Get(76336) != 0;
            OptionCheckBox9.IsChecked = IntConstants.Get(76340) != 0;
            OptionCheckBox10.IsChecked = IntConstants.Get(76344) != 0;
            SaveSearchOptions();
            StateHolderHundredSeven.Invoke(AppPaths.Configuration);
        }

        public void ShowCurrentView()
        {
            // The session mode is cast to int and compared with constants, giving three branches:
            // reload, relaunch prompt, or a fallback dialog.
            if ((int)fmDataContext.session.GetMode() == IntConstants.Get(76348))
            {
                // The view is reloaded after the shared helper call, and the dialog below appears
                // only when GameDatabase.LoadState matches the constant.
                GameAttachedSetter.Call(this, IntConstants.Get(76352) != 0);
                ReloadView();
                if ((int)GameDatabase.LoadState == IntConstants.Get(76356))
                {
                    ConfirmDialog p = new ConfirmDialog();

                    ClubKitsLoader.Invoke(p, StringTable.Get(75446));
                    // The dialog text is two table strings separated by two line breaks, passed as
                    // one joined string.
                    KitInfoTextSetter.Invoke(p, FourStringJoiner.JoinFour(StringTable.Get(75495), Environment.NewLine, Environment.NewLine, StringTable.Get(75689)));
                    p.Height = IntConstants.GetDouble(76360);
                    SharedInstanceHolder97.Invoke(p, StringTable.Get(71315));
                    KitInfoOptionSetter.Invoke(p, IntConstants.Get(76368) != 0);
                    ProgressHolder.Invoke(p, IntConstants.Get(76372) != 0);
                    p.ShowDialog();
                }
            }
            else if ((int)fmDataContext.session.GetMode() == IntConstants.Get(76376))
            {
                // The message is built from five pieces, including the running assembly's version,
                // into an array sized by a constant and joined in index order.
                string[] fileStr = StringArrayFactory.CreateStringArray(IntConstants.Get(76380));
                fileStr[IntConstants.Get(76384)] = StringTable.Get(38650);
                fileStr[IntConstants.Get(76388)] = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                fileStr[IntConstants.Get(76392)] = StringTable.Get(75819);
                fileStr[IntConstants.Get(76396)] = System.Environment.NewLine;
                fileStr[IntConstants.Get(76400)] = StringTable.Get(75928);
                // MessageBox.Show's result is cast to int and compared with a constant; only a
                // match takes the relaunch path.
                if ((int)MessageBox.Show(StringConcatenator.ConcatenateStrings(fileStr), StringTable.Get(4003), (MessageBoxButton)IntConstants.Get(76404), (MessageBoxImage)IntConstants.Get(76408)) == IntConstants.Get(76412))
                {
                    // The window is hidden before the new process starts and closed after it, and
                    // Application.Current.Shutdown then ends this instance.
                    Hide();

                    // The executable path is cut from Environment.CommandLine, starting at a
                    // constant index and ending at the first occurrence of a constant character
                    // searched from another constant offset, less a constant; when that character
                    // is absent, the current process's main module path is used instead.
                    int pathEnd = Environment.CommandLine.IndexOf((char)IntConstants.Get(76420), IntConstants.Get(76424));
                    string fileName = pathEnd < 0 ? Process.GetCurrentProcess().MainModule.FileName : Environment.CommandLine.Substring(IntConstants.Get(76416), pathEnd - IntConstants.Get(76428));
                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.Verb = StringTable.Get(76049);
                    processStartInfo.FileName = fileName;
                    Process.Start(processStartInfo);

                    Close();
                    Application.Current.Shutdown();
                }
            }
            else
            {
                // Any other session mode shows this fallback dialog, built the same way with its
                // own strings, height and flags.
                ConfirmDialog p = new ConfirmDialog();

                ClubKitsLoader.Invoke(p, StringTable.Get(76060));
                KitInfoTextSetter.Invoke(p, StringTable.Get(76135));
                p.Height = IntConstants.GetDouble(76432);
                SharedInstanceHolder97.Invoke(p, StringTable.Get(71315));
                KitInfoOptionSetter.Invoke(p, IntConstants.Get(76440) != 0);
                ProgressHolder.Invoke(p, IntConstants.Get(76444) != 0);
                p.ShowDialog();
            }
        }

        public void Refresh() { }

        public void Initialize() { }
        private void ResetSummary()
        {

        }

        private void UpdateStatusLabels()
        {
            try
            {
                // Called from both the UI thread and the worker; when the label's dispatcher
                // denies access, the method re-queues itself on the window's Dispatcher and
                // returns, so the label writes below always run on the UI thread.
                if ((StatusLabel2.Dispatcher.CheckAccess() ? 1 : 0) == IntConstants.Get(76448))
                {
                    this.Dispatcher.Invoke(new VoidCallback(UpdateStatusLabels), ObjectArrayFactory.CreateObjectArray(IntConstants.Get(76452)));
                    return;
                }
                ResetSummary();
                // While GameAttachedCheck holds, the label shows either a fixed string or the
                // summary; otherwise all three labels are cleared.
                if (GameAttachedCheck.Call(this))
                {
                    if (GameDatabase.GetInstance().IsEnabled)
                    {
                        this.StatusLabel2.Content = StringTable.Get(76242);
                    }
                    else
                    {
                        Label label = this.StatusLabel2;
                        object[] parts = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(76456));
                        parts[IntConstants.Get(76460)] = this.lastMessage;
                        parts[IntConstants.Get(76464)] = StringTable.Get(20077);
                        parts[IntConstants.Get(76468)] = TextFormatter.Normalize(StringTable.Get(76321));
                        parts[IntConstants.Get(76472)] = GameEnvironment.Level;
                        parts[IntConstants.Get(76476)] = TextFormatter.Normalize(StringTable.Get(76398));
                        parts[IntConstants.Get(76480)] = GameDatabase.Players.Count;
                        parts[IntConstants.Get(76484)] = TextFormatter.Normalize(StringTable.Get(76469));
                        parts[IntConstants.Get(76488)] = GameDatabase.Staff.Count;
                        parts[IntConstants.Get(76492)] = TextFormatter.Normalize(StringTable.Get(76536));
                        parts[IntConstants.Get(76496)] = GameDatabase.Teams.Count;
                        parts[IntConstants.Get(76500)] = TextFormatter.Normalize(StringTable.Get(76603));
                        parts[IntConstants.Get(76504)] = GameDatabase.ReserveStaff.Count;
                        // string.Concat over the object array calls ToString on each part and
                        // treats null parts as empty; the parts give the last message,
                        // GameEnvironment.Level and the counts of players, staff, teams and
                        // reserve staff, each after a normalized label.
                        label.Content = string.Concat(parts);
                    }
                }
                else
                {
                    this.StatusLabel2.Content = "";
                    this.SecondaryLabel.Content = "";
                    this.TertiaryLabel.Content = "";
                }
            }
            catch (Exception exc)
            {
            }
        }

        private void worker_dataUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The loop is skipped entirely when SessionStateReader's result for the data context
                // equals the constant.
                if ((int)SessionStateReader.Invoke(fmDataContext) == IntConstants.Get(76508))
                {
                    return;
                }
                Int32 id;
                DateTime t;
                GameDatabase.GetInstance();

                // The process id and start time are captured once; the loop below uses id for the
                // process check and resets t after each refresh.
                id = GameProcessIdReader.Call(this);
                t = DateTime.Now;

                this.Dispatcher.Invoke(new VoidCallback(UpdateStatusLabels), ObjectArrayFactory.CreateObjectArray(IntConstants.Get(76516)));
                while (GameAttachedCheck.Call(this))
                {

                    try
                    {
                        // Minutes is the whole-minute component of the time elapsed since t; when
                        // the comparison with the constant matches, the data is refreshed, t is
                        // reset and the labels are updated.
                        if ((DateTime.Now.Subtract(t).Minutes < IntConstants.Get(76520) ? 1 : 0) == IntConstants.Get(76524))
                        {
                            t = DateTime.Now;
                            // Errors from the refresh or the label update are caught inside the
                            // loop, so one failed refresh does not stop later checks.
                            fmDataContext.Refresh(IntConstants.Get(76528) != 0);
                            this.Dispatcher.Invoke(new VoidCallback(UpdateStatusLabels), ObjectArrayFactory.CreateObjectArray(IntConstants.Get(76532)));
                        }
                    }
                    catch
                    {
                    }

                    // When CheckProcess reports the configured result for the captured id, the
                    // shared state is switched, the labels are updated, and the worker ends.
                    if ((CheckProcess(id, IntConstants.Get(76536) != 0) ? 1 : 0) == IntConstants.Get(76540))
                    {
                        GameAttachedSetter.Call(this, IntConstants.Get(76544) != 0);
                        // Called directly from the worker thread; UpdateStatusLabels marshals
                        // itself to the UI thread through its access check.
                        UpdateStatusLabels();
                        return;
                    }
                    // The sleep length from IntConstants sets how often the loop polls the state
                    // and the process.
                    Thread.Sleep(IntConstants.Get(76548));
                }
            }
            catch (System.Exception exc)
            {
                // On any error outside the inner try, a message callback is queued without waiting
                // on the application dispatcher, and the exception is then logged with a table
                // string.
                DispatcherOperation d = Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(76552),
      new DispatcherOperationCallback(DelegateCache.Instance.ShowInfoMessage),
      ObjectHolder.Value);
                LogError(exc, StringTable.Get(76672));
            }
        }

        /// <summary>
        /// Reads the page shown (SelectedPageResolver) again from the game's memory.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            SelectedPageResolver.Resolve(this)?.OnLoaded();
        }

        private void btnLoadGame_Click(object sender, RoutedEventArgs e)
        {
            ShowCurrentView();
        }

        private void btnCurrentScreen_Click(object sender, RoutedEventArgs e)
        {
            ShowCurrentView();
        }

        /// <summary>
        /// Empties the window, attaches the game afresh in the full application's mode (as the
        /// mini editor's load does in its own), which becomes the window's data context, and loads
        /// the game's records again off the window's thread (RunLoadOperation), which ends with
        /// OnLoadCompleted.
        /// </summary>
        private void ReloadView()
        {
            ResetState();
            fmDataContext = GameEnvironment.ResetInstance();
            fmDataContext.Install(SwitchState.On, string.Empty, null, false);
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunLoadOperation));
        }

        /// <summary>
        /// Whether the process with the id is in the state asked: still running (true) or ended.
        /// </summary>
        private static bool CheckProcess(int id, bool running)
        {
            try
            {
                return Process.GetProcessById(id).HasExited != running;
            }
            catch (ArgumentException)
            {
                return !running;
            }
        }

        /// <summary>
        /// After the actions window saved its changes: the actions are registered again and the
        /// staff menu, which lists them, is rebuilt.
        /// </summary>
        private void OnActionsChanged()
        {
            RegisterActions();
            BuildContextMenu();
        }
    }
}
