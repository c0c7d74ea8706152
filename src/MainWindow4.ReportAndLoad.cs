/*
 * Resets the local data and reinstalls the game data context after showing a notice dialog, then
 * reports the folder in a message box and starts a process on it. The other methods group stadiums
 * by their first stand type and run a game-data load against a memory scanner, refreshing the
 * status labels on the window's dispatcher before and after the load. They also turn the current
 * backup reason into a change title for the backup manager, and start every background loader
 * together or cancel them all and retry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;
// The backup title names the shown page's screen as BackupReason.
using BackupReason = App2.ScreenId;

namespace App2
{
    internal sealed partial class MainWindow4 : Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated, IComponentConnector
    {
        #region Info Methods

        /// <summary>
        /// Builds the dialog body from string-table lines, with blank lines between the groups,
        /// before the dialog is shown modally. Everything after ShowDialog runs only once the
        /// dialog has closed.
        /// </summary>
        private void ExportAndOpenReport()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(StringTable.GetString(77078));
            sb.AppendLine(StringTable.GetString(77125));
            sb.AppendLine("");
            sb.AppendLine(StringTable.GetString(77315));
            sb.AppendLine(StringTable.GetString(77416));
            sb.AppendLine(StringTable.GetString(77537));
            sb.AppendLine(StringTable.GetString(77721));
            sb.AppendLine("");
            sb.AppendLine(StringTable.GetString(77997));

            ConfirmDialog dlg = new ConfirmDialog();
            ClubKitsLoader.Invoke(dlg, StringTable.GetString(78127));
            KitInfoTextSetter.Invoke(dlg, sb.ToString());
            dlg.Height = IntConstants.GetDouble(76696);
            SharedInstanceHolder97.Invoke(dlg, StringTable.GetString(71315));
            KitInfoOptionSetter.Invoke(dlg, IntConstants.Get(76704) != 0);
            ProgressHolder.Invoke(dlg, IntConstants.Get(76708) != 0);
            dlg.ShowDialog();

            dlg = NoConfirmDialog.Settings;

            string basePath = AppDomain.CurrentDomain.BaseDirectory;

            // Adds the file name with exactly one separator: a base directory that already ends in
            // the separator takes the name directly, otherwise one separator is inserted first.
            if (basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += StringTable.GetString(78176);
            else
                basePath += Path.DirectorySeparatorChar + StringTable.GetString(78176);

            try
            {
                // The second path swaps the file name for another string-table name in the same
                // folder. If the first delete throws, the second is skipped, and the exception is
                // swallowed either way so the reset still goes ahead.
                System.IO.File.Delete(basePath);
                System.IO.File.Delete(basePath.Replace(StringTable.GetString(78176), StringTable.GetString(24117)));
            }
            catch (Exception)
            {
            }

            // Replaces the window's data context with a fresh instance before the loader built
            // below is installed into it.
            fmDataContext = GameEnvironment.ResetInstance();

            // The loader receives five records. Each record is filled from IntConstants values and
            // bound to the loader by its own setter before Install consumes it.
            CurrencyLoader loader = new CurrencyLoader();

            SaveMetadata metadata = new SaveMetadata();
            MetadataCodeSetter.Invoke(metadata, IntConstants.Get(76712));
            // Each DateTime takes its year, month and day from three IntConstants entries in turn.
            // An out-of-range triple makes the constructor throw, and no try block surrounds it.
            MetadataDateSetter.Invoke(metadata, new DateTime(IntConstants.Get(76716), IntConstants.Get(76720), IntConstants.Get(76724)));
            LoaderMetadataBinder.Invoke(loader, metadata);

            ContractPeriod period = new ContractPeriod();
            ContractPeriodIdSetter.Invoke(period, IntConstants.Get(76728));
            ContractPeriodStartSetter.Invoke(period, new DateTime(IntConstants.Get(76732), IntConstants.Get(76736), IntConstants.Get(76740)));
            ContractPeriodEndSetter.Invoke(period, new DateTime(IntConstants.Get(76744), IntConstants.Get(76748), IntConstants.Get(76752)));
            ContractPeriodBinder.Invoke(loader, period);

            PlayerTransferRecord transferRecord = new PlayerTransferRecord();
            TransferRecordIdSetter.Invoke(transferRecord, IntConstants.Get(76756));
            TransferRecordDateSetter.Invoke(transferRecord, new DateTime(IntConstants.Get(76760), IntConstants.Get(76764), IntConstants.Get(76768)));
            CurrencyLoaderTransferSetter.Invoke(loader, transferRecord);

            TransferBid bid = new TransferBid();
            BidPlayerIdSetter.Invoke(bid, IntConstants.Get(76772));
            BidClubIdSetter.Invoke(bid, IntConstants.Get(76776));
            TransferBidAmountSetter.Invoke(bid, IntConstants.Get(76780));
            CurrencyLoaderBidSetter.Invoke(loader, bid);

            ClubMembership membership = new ClubMembership();
            MembershipClubIdSetter.Invoke(membership, IntConstants.Get(76784));
            MembershipValueSetter.Invoke(membership, IntConstants.Get(76788));
            EntityBinderThree.Invoke(membership, IntConstants.Get(76792));
            LoaderMembershipBinder.Invoke(loader, membership);

            // Install receives a SwitchState cast from a constant, an empty string, the loader,
            // and a flag that is true when its constant is non-zero.
            fmDataContext.Install((SwitchState)IntConstants.Get(76796), "", loader, IntConstants.Get(76800) != 0);

            // Removing the file name from basePath leaves the folder path shown in the message.
            // The button and icon enums are cast from constants.
            System.Windows.MessageBoxResult msgBox = MessageBox.Show(StringTable.GetString(78207) + basePath.Replace(StringTable.GetString(78176), ""), StringTable.GetString(42946), (System.Windows.MessageBoxButton)IntConstants.Get(76804), (System.Windows.MessageBoxImage)IntConstants.Get(76808));
            var basePat_h = AppDomain.CurrentDomain.BaseDirectory;
            // Starts a process whose file name is the application's base directory.
            var pr = new Process();
            pr.StartInfo.FileName = basePat_h;
            var x = pr.Start();
        }

        #endregion

        /// <summary>
        /// LINQ queries are deferred, so the filter and the grouping by the first stand type run
        /// only when standGroups is enumerated.
        /// </summary>
        private void GroupStadiumsByStand()
        {
            List<FMRTE_Framework.GameObjects.Stadium> stadiums = GameDatabase.Stadiums;

            IEnumerable<IGrouping<FMRTE_Framework.GameObjects.StadiumStandType, FMRTE_Framework.GameObjects.Stadium>> standGroups = stadiums
                .Where(new Func<FMRTE_Framework.GameObjects.Stadium, bool>(DelegateCache.Instance.HasAnyStand))
                .GroupBy(new Func<FMRTE_Framework.GameObjects.Stadium, FMRTE_Framework.GameObjects.StadiumStandType>(DelegateCache.Instance.GetFirstStandType));
        }

        private static void ScheduleDispatcherCallback()
        {
            // Queues the confirm dialog asynchronously on the application dispatcher only when the
            // check on the configuration path passes. ObjectHolder.Value is passed as the callback
            // argument.
            if (ConfigStartupNoticeReader.Invoke(AppPaths.Configuration))
            {
                DispatcherOperation operation = System.Windows.Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(76972), new DispatcherOperationCallback(DelegateCache.Instance.ShowConfirmDialog), ObjectHolder.Value);
            }
        }

        /// <summary>
        /// The inner catch logs load failures to the report logger. The finally block then
        /// refreshes the labels, reports scanner errors and calls OnLoadCompleted, whether or not
        /// LoadData succeeded.
        /// </summary>
        private void RunLoadOperation(object state)
        {
            MemoryScanner scanner = MemoryScanner.GetInstance(IntConstants.Get(77004) != 0);

            try
            {
                try
                {
                    // The flag is set and the labels refreshed before LoadData, and
                    // Dispatcher.Invoke blocks until the window's thread has run the refresh.
                    GameDatabase.GetInstance().IsEnabled = IntConstants.Get(77008) != 0;
                    Dispatcher.Invoke(new VoidCallback(UpdateStatusLabels));
                    GameDatabase.GetInstance().LoadData(scanner);
                }
                catch (Exception ex)
                {
                    LoggingConfigurator.ReportLogger.Error(StringTable.GetString(80222), ex);
                }
            }
            finally
            {
                // If this Invoke throws, the scanner report and the completion call after it are
                // skipped.
                Dispatcher.Invoke(new VoidCallback(UpdateStatusLabels));
                scanner.ReportErrors();
                OnLoadCompleted();
            }
        }

        #region Save Settings.

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Forwards the window, sender and event args to SaveButtonHandler.Marker.
            SaveButtonHandler.Marker(this, sender, e);
        }

        #endregion

        #region Message Methods

        private void ShowStatusMessage(string msg)
        {
            TertiaryLabel.Content = msg;
            // The label's visibility comes from a constant cast to Visibility and is set after the
            // text.
            TertiaryLabel.Visibility = (System.Windows.Visibility)IntConstants.Get(77100);
        }

        #endregion

        private void ClearFilter()
        {
            GameDatabase.LoadState = (StageKind)IntConstants.Get(77104);
        }

        private void RefreshDataOnLoad()
        {
            ViewReloader.Fallback(this);
        }

        private void SetBackupTitle()
        {
            try
            {
                string title;

                // A reason at or below the constant threshold gets a fixed title. A higher value
                // is cast to ScreenId, one string-table fragment in its enum name is replaced
                // by another, and the result is title-cased with the current culture. The reason
                // is resolved twice, once for the test and once for the name.
                if (PageTrackIdReader.Invoke(SelectedPageResolver.Resolve(this)) <= IntConstants.Get(77180))
                    title = StringTable.GetString(81705);
                else
                    title = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(((BackupReason)PageTrackIdReader.Invoke(SelectedPageResolver.Resolve(this))).ToString().Replace(StringTable.GetString(23139), StringTable.GetString(16705)));

                // Any failure while building or registering the title is swallowed, and then no
                // change is recorded.
                backupManager.RegisterChange(title);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes no action on the new value.
        /// </summary>
        private void OnFilterMinChanged(int value)
        {
        }

        private void OnFilterMaxChanged(int value)
        {
        }

        #region Extra Methods.

        /// <summary>
        /// Starts every worker with the same argument when the checked workers are all idle.
        /// Otherwise it requests cancellation from all of them and calls itself again with the same
        /// value.
        /// </summary>
        private void ToggleBackgroundWorkers(int value)
        {
            try
            {
                // CreateWorkers runs on every call, including each retry after a cancellation.
                CreateWorkers();

                bool allIdle = !clubsWorker.IsBusy
                    && !playersWorker.IsBusy && !staffWorker.IsBusy
                    && !citiesWorker.IsBusy && !competitionsWorker.IsBusy
                    && !injuriesWorker.IsBusy && !leagueWorker.IsBusy
                    && !officialsWorker.IsBusy && !nationsWorker.IsBusy
                    && !fixtureWorker.IsBusy
                    && !agentsWorker.IsBusy
                    && !awardsWorker.IsBusy
                    && !exportWorker.IsBusy;

                if (allIdle)
                {
                    // RunWorkerAsync throws if that worker is already busy. The catch below then
                    // queues a question message and logs the exception.
                    clubsWorker.RunWorkerAsync(value);
                    playersWorker.RunWorkerAsync(value);
                    staffWorker.RunWorkerAsync(value);
                    citiesWorker.RunWorkerAsync(value);
                    nationsWorker.RunWorkerAsync(value);
                    competitionsWorker.RunWorkerAsync(value);
                    leagueWorker.RunWorkerAsync(value);
                    injuriesWorker.RunWorkerAsync(value);
                    officialsWorker.RunWorkerAsync(value);
                    fixtureWorker.RunWorkerAsync(value);
                    agentsWorker.RunWorkerAsync(value);
                    awardsWorker.RunWorkerAsync(value);
                    exportWorker.RunWorkerAsync(value);
                }
                else
                {
                    // CancelAsync only sets CancellationPending, and it throws if
                    // WorkerSupportsCancellation is false. Each worker stays busy until its DoWork
                    // handler returns.
                    clubsWorker.CancelAsync();
                    playersWorker.CancelAsync();
                    staffWorker.CancelAsync();
                    citiesWorker.CancelAsync();
                    nationsWorker.CancelAsync();
                    competitionsWorker.CancelAsync();
                    leagueWorker.CancelAsync();
                    injuriesWorker.CancelAsync();
                    officialsWorker.CancelAsync();
                    fixtureWorker.CancelAsync();
                    agentsWorker.CancelAsync();
                    awardsWorker.CancelAsync();
                    exportWorker.CancelAsync();

                    // The retry is queued on the dispatcher and runs the idle test again, so the
                    // loaders restart only once every checked worker has stopped.
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => ToggleBackgroundWorkers(value)));
                }
            }
            catch (Exception ex)
            {
                // The error is shown through a dispatcher callback queued at a constant priority,
                // and then logged.
                DispatcherOperation operation = System.Windows.Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(77200), new DispatcherOperationCallback(DelegateCache.Instance.ShowQuestionMessage), ObjectHolder.Value);
                LogError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Once the records are loaded, on the window's thread (the subscriptions' notification
        /// centre builds its tray menus when first made), the background refresh of the loaded
        /// data starts (worker_dataUpdate_DoWork), and so does the polling of the watched values
        /// (SubscriptionManager), unless an earlier load's polling still runs; the info menu's
        /// report is enabled and the favourites menus are built for the loaded save game.
        /// </summary>
        private void OnLoadCompleted()
        {
            Dispatcher.Invoke(new VoidCallback(StartRefreshAndPolling));
        }

        private void StartRefreshAndPolling()
        {
            if (!SubscriptionManager.GetInstance().IsWorkerBusy())
            {
                System.ComponentModel.BackgroundWorker dataUpdateWorker = new System.ComponentModel.BackgroundWorker();
                dataUpdateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_dataUpdate_DoWork);
                dataUpdateWorker.RunWorkerAsync();
                SubscriptionManager.GetInstance().StartWorker();
            }
            if (reportItem != null) reportItem.IsEnabled = true;
            RebuildFavoritesMenus();
        }
    }
}
