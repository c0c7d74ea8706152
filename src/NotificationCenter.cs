/*
 * Keeps one shared list of ClubRecord notifications and the tray icon that reports them. Adds and
 * removes are queued onto the WPF dispatcher, where they lock the list, change it and then save it
 * as XML. The save path is built from the base directory and GameEnvironment.Level, and isLoading
 * can hold the save back. Each add also queues a balloon and a count refresh, and the main
 * window's counter is recomputed from the flags of the listed items. ScheduleSave queues Reload,
 * which empties the list and reads the file back, setting isLoading before and after the read.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace App2
{
    public sealed partial class NotificationCenter
    {
        /// <summary>
        /// Static, yet every constructor call replaces it with an empty collection. It is also the
        /// lock object for every add, remove and serialize.
        /// </summary>
        private static ObservableCollection<ClubRecord> l_Notifications;
        private MainWindow4 mainWindow;
        private ProgressSink l_TaskbarIcon;
        private PanelLayout layout;
        /// <summary>
        /// Reload sets this before and after its file read, and SaveIfEnabled checks it, so saves
        /// triggered during a load can be held back.
        /// </summary>
        private bool isLoading;

        public NotificationCenter()
        {
            mainWindow = MainWindow4.GetInstance();
            l_TaskbarIcon = null;
            layout = new PanelLayout();
            isLoading = false;
            l_Notifications = new ObservableCollection<ClubRecord>();

            if (l_TaskbarIcon == null)
            {
                l_TaskbarIcon = new ProgressSink();
                l_TaskbarIcon.ContextMenu = new System.Windows.Controls.ContextMenu();

                // Built with a null predicate and a null action, which ActivateCommand discards;
                // its Execute brings the main window forward. The version menu item uses it, and
                // the same instance goes to TrayIconBinder.SetCommand for the icon.
                ActivateCommand menuClickCommand = new ActivateCommand(null, null);
                int major = Assembly.GetExecutingAssembly().GetName().Version.Major;
                int minor = Assembly.GetExecutingAssembly().GetName().Version.Minor;
                int build = Assembly.GetExecutingAssembly().GetName().Version.Build;
                int revisionNumber = Assembly.GetExecutingAssembly().GetName().Version.Revision;

                // The version text alternates string-table pieces with the four assembly version
                // numbers; the same string becomes both the tooltip and the first menu header.
                object[] revisionParts = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(108407));
                revisionParts[IntConstants.Get(108411)] = StringTable.GetString(170826);
                revisionParts[IntConstants.Get(108415)] = major;
                revisionParts[IntConstants.Get(108419)] = StringTable.GetString(5236);
                revisionParts[IntConstants.Get(108423)] = minor;
                revisionParts[IntConstants.Get(108427)] = StringTable.GetString(5236);
                revisionParts[IntConstants.Get(108431)] = build;
                revisionParts[IntConstants.Get(108435)] = StringTable.GetString(72429);
                revisionParts[IntConstants.Get(108439)] = revisionNumber;
                revisionParts[IntConstants.Get(108443)] = StringTable.GetString(19486);
                string revision = string.Concat(revisionParts);

                l_TaskbarIcon.ToolTip = revision;
                
                System.Windows.Controls.MenuItem menuTitle = new System.Windows.Controls.MenuItem();
                menuTitle.Header = revision;
                menuTitle.Command = menuClickCommand;
                l_TaskbarIcon.ContextMenu.Items.Add(menuTitle);

                menuTitle = new System.Windows.Controls.MenuItem();
                // Click handlers are attached through AddHandler on the routed Click event; the
                // indexes returned by Items.Add are not used.
                menuTitle.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new RoutedEventHandler(this.LaunchInBackground));
                menuTitle.Header = StringTable.GetString(170843);
                int count = l_TaskbarIcon.ContextMenu.Items.Add(menuTitle);


                count = l_TaskbarIcon.ContextMenu.Items.Add(new System.Windows.Controls.Separator());

                menuTitle = new System.Windows.Controls.MenuItem();
                menuTitle.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new RoutedEventHandler(this.MenuExit));
                menuTitle.Header = StringTable.GetString(170878);
                int count2 = l_TaskbarIcon.ContextMenu.Items.Add(menuTitle);

                TrayIconBinder.SetCommand(l_TaskbarIcon, menuClickCommand);
            }
        }

        #region Context Menu Commands

        private static NotificationCenter instance = null;

        /// <summary>
        /// Creates the single instance on the first call; later calls return that object and never
        /// rerun the constructor, so the tray icon is not rebuilt and the list is not reset.
        /// </summary>
        public static NotificationCenter GetInstance()
        {
            if (instance == null)
            {
                instance = new NotificationCenter();
            }
            return instance;
        }

        private void LaunchInBackground(object sender, RoutedEventArgs e)
        {
            // ShellLauncher.Launch runs on a thread-pool thread so the tray menu and UI thread are
            // not blocked while it works.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += delegate(object s, DoWorkEventArgs ex)
            {
                ShellLauncher.Launch(IntConstants.Get(119015) != 0, null);
            };
            worker.RunWorkerAsync();
        }

        private void MenuExit(object sender, RoutedEventArgs e)
        {
            // Exit is done by closing the main window through its Self property, not by calling
            // Application.Shutdown here.
            MainWindow4.GetInstance().Self.Close();
        }
        #endregion

        public ObservableCollection<ClubRecord> Notifications
        {
            get { return l_Notifications; }
        }

        public void AddNotification(ClubRecord notification)
        {
            // All three steps queue work on the dispatcher at priorities read from IntConstants.
            // Their run order follows those priorities, not this call order, so the count refresh
            // may run before or after the item is in the list.
            AddToBuildLogBegin(notification);
            ScheduleRefresh();
            ShowBalloon(notification);
        }

        internal void PublishNotification(ClubRecord notification)
        {
            // Only the removal is queued. The flag check runs now, on the calling thread, so the
            // refresh decision uses the item's flag at call time.
            RemoveFromBuildLogEnd(notification);
            if ((NotificationSeenReader.GetFlag(notification) ? 1 : 0) == IntConstants.Get(108211))
                ScheduleRefresh();
        }

        private void ShowBalloon(ClubRecord notification)
        {
            // The tray icon and main window are UI objects, so this work is sent to the
            // application's dispatcher thread.
            Dispatcher dispatcher = Application.Current.Dispatcher;
            dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(108215), (DispatcherOperationCallback)delegate(object arg)
            {
                l_TaskbarIcon.ShowBalloonTip(TextFormatter.Normalize(StringTable.GetString(188627)), NotificationMessageReader.GetMessage(notification), (BalloonIcon)IntConstants.Get(119023));
                // UpdateCount runs right after the balloon is shown; a constant-derived flag picks
                // between its fixed-value branch and its counting branch.
                UpdateCount(IntConstants.Get(119027) != 0);
                return null;
            }, null);
        }

        private void AddToBuildLogBegin(ClubRecord notification)
        {
            Dispatcher dispatcher = Application.Current.Dispatcher;
            dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(108219), (DispatcherOperationCallback)delegate(object arg)
            {
                // The lock keeps SerializeApplicationNotifications from reading the list
                // mid-change. Running on the dispatcher also raises ObservableCollection change
                // events on the UI thread.
                lock (l_Notifications)
                {
                    l_Notifications.Add(notification);
                }
                SaveIfEnabled();
                return null;
            }, null);
        }

        private void RemoveFromBuildLogEnd(ClubRecord notification)
        {
            Dispatcher dispatcher = Application.Current.Dispatcher;
            DispatcherOperation op = dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(108223), (DispatcherOperationCallback)delegate(object arg)
                {
                    lock (l_Notifications)
                    {
                        // If the item is not found by equality, Remove returns false and changes
                        // nothing, but the save below still runs.
                        l_Notifications.Remove(notification);
                    }
                    SaveIfEnabled();
                    return null;
                }, null);
        }

        private string ApplicationNotificationPath()
        {
            object[] pathParts = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(108227));
            // Joins the base directory, a fixed string, GameEnvironment.Level and a suffix, so
            // each Level value gets its own file. No path separators are added beyond those in the
            // string-table pieces.
            pathParts[IntConstants.Get(108231)] = AppDomain.CurrentDomain.BaseDirectory;
            pathParts[IntConstants.Get(108235)] = StringTable.GetString(170234);
            pathParts[IntConstants.Get(108239)] = GameEnvironment.Level;
            pathParts[IntConstants.Get(108243)] = StringTable.GetString(17225);
            return string.Concat(pathParts);
        }

        private bool SerializeApplicationNotifications(string inputValue)
        {
            try
            {
                // The serialized type comes from a runtime type handle, and the XML root element
                // name comes from the string table.
                XmlSerializer xSer = new XmlSerializer(Type.GetTypeFromHandle(ObservableCollectionTypeHandleProvider.GetTypeHandle()),
                                                   new XmlRootAttribute(StringTable.GetString(170291)));
                             
                // Directory.Create also builds any missing parent folders, so the first save into
                // a new location can succeed.
                if (!(new FileInfo(inputValue).Directory.Exists))
                    new FileInfo(inputValue).Directory.Create();

                // StreamWriter replaces any existing file, so each save writes out the whole
                // current list.
                using (TextWriter writer = new StreamWriter(inputValue))
                {
                    lock (l_Notifications)
                    {
                        xSer.Serialize(writer, l_Notifications);
                        writer.Close();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure in creating the folder, opening the file or serializing ends here.
                // It is shown in an error box, logged through MainWindow4.LogError, and turned
                // into a constant return value; nothing is rethrown.
                string[] message = StringArrayFactory.CreateStringArray(IntConstants.Get(108259));
                message[IntConstants.Get(108263)] = StringTable.GetString(170318);
                message[IntConstants.Get(108267)] = Environment.NewLine;
                message[IntConstants.Get(108271)] = StringTable.GetString(47509);
                message[IntConstants.Get(108275)] = ex.Message;
                message[IntConstants.Get(108279)] = Environment.NewLine;
                message[IntConstants.Get(108283)] = Environment.NewLine;
                message[IntConstants.Get(108287)] = StringTable.GetString(170474);

                MessageBox.Show(StringConcatenator.ConcatenateStrings(message), StringTable.GetString(4003), MessageBoxButton.OK, MessageBoxImage.Error);
                MainWindow4.LogError(ex);
                return IntConstants.Get(108299) != 0;
            }
        }

        /// <summary>
        /// Adds the notifications saved at path to the list; a missing file adds none.
        /// </summary>
        private bool LoadFromFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return false;
                XmlSerializer xSer = new XmlSerializer(Type.GetTypeFromHandle(ObservableCollectionTypeHandleProvider.GetTypeHandle()),
                                                   new XmlRootAttribute(StringTable.GetString(170291)));
                ObservableCollection<ClubRecord> loaded;
                using (TextReader reader = new StreamReader(path))
                    loaded = (ObservableCollection<ClubRecord>)xSer.Deserialize(reader);
                lock (l_Notifications)
                {
                    foreach (ClubRecord notification in loaded)
                        l_Notifications.Add(notification);
                }
                return true;
            }
            catch (Exception ex)
            {
                MainWindow4.LogError(ex);
                return false;
            }
        }

        #region Application Notification Serialization

        public void SaveIfEnabled()
        {
            // Called after every queued add and remove. Whether it writes depends on isLoading
            // matching a constant, which Reload sets before and after its read.
            if ((isLoading ? 1 : 0) == IntConstants.Get(108371))
                SerializeApplicationNotifications(ApplicationNotificationPath());
        }

        public void ScheduleSave()
        {
            // Queues Reload, not a write: the in-memory list is discarded and read back from the
            // file.
            DispatcherOperation operation = Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(108375), new DispatcherOperationCallback(Reload), null);
        }

        public void ScheduleRefresh()
        {
            DispatcherOperation operation = Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(108379), new DispatcherOperationCallback(RefreshCount), null);
        }

        private void UpdateCount(bool reset = true)
        {
            // The default is reset = true. The flag is compared with a constant: on a match, the
            // counter is set to a fixed constant; otherwise, it is recounted from the list.
            if ((reset ? 1 : 0) == IntConstants.Get(108383))
            {
                mainWindow.SetCountText(IntConstants.Get(108387));
            }
            else
            {
                // Counts only the items whose NotificationSeenReader flag matches a constant. For example,
                // with five items listed and two matching, the counter shows 2.
                int count = l_Notifications.Count(n => (NotificationSeenReader.GetFlag(n) ? 1 : 0) == IntConstants.Get(119019));
                mainWindow.SetCountText(count);
            }
        }

        private object Reload(object arg)
        {
            isLoading = IntConstants.Get(108391) != 0;
            // Clearing raises a Reset change on the collection before the file's contents are
            // added back.
            l_Notifications.Clear();
            bool loaded = LoadFromFile(ApplicationNotificationPath());
            ScheduleRefresh();
            // isLoading is set again once the read is done; the refresh queued above runs later,
            // on the dispatcher.
            isLoading = IntConstants.Get(108395) != 0;
            return null;
        }

        private object RefreshCount(object arg)
        {
            UpdateCount(IntConstants.Get(108399) != 0);
            return null;
        }
        #endregion
    }
}
