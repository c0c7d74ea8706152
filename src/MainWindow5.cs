/*
 * Hosts the editor window. On construction it reads the entry assembly's file version, loads
 * settings and starts a BackgroundWorker that keeps calling LoadGameData, which resets the game
 * environment and attaches a memory scanner. Once the window has loaded, the type combo box is
 * filled, three layouts are loaded and every grid is hidden. Toolbar handlers add or remove row
 * and column definitions on the grid chosen by currentType, and new cells are filled through
 * AddAttributeItems, which saves the layout after each change. Error paths queue message boxes on
 * the UI dispatcher and log through LoggingConfigurator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using FMRTE_Framework.GameObjects;
using Mini_FMRTE;

namespace App2
{
    internal sealed partial class MainWindow5 : System.Windows.Window
    {
        public const int LANG_VERSION = 40005;

        private bool editMode;

        /// <summary>
        /// Selects which grid the add, remove and save handlers act on; any value other than
        /// Player, Club or Coach makes those handlers do nothing.
        /// </summary>
        private AttributeObjectType currentType;

        /// <summary>
        /// Cell positions that PopulateGrid turns into attribute items; each entry gives a row and
        /// a column, read through ItemPositionRowReader and ItemPositionColumnReader, and a value that is handed to the new
        /// item.
        /// </summary>
        private List<ItemPosition> playerPositions;

        private List<ItemPosition> clubPositions;

        /// <summary>
        /// Read by the coach branch of PopulateGrid in the same way as playerPositions.
        /// </summary>
        private List<ItemPosition> coachPositions;

        public const string Players_FILENAME = "players.xml";

        public const string Staff_FILENAME = "staff.xml";

        public const string Clubs_FILENAME = "clubs.xml";

        private string version;

        /// <summary>
        /// Shared by every window because it is static; each call to InitializeLanguageProvider
        /// replaces it.
        /// </summary>
        private static XmlDataProvider xmlLang;

        internal static BaseObject currentObject;

        private Thread workerThread;

        private DateTime expiresAt;

        private BaseObject loadedObject;

        private uint currentId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.ComponentModel.DoWorkEventHandler workerLoadDataDoWork;

        /// <summary>
        /// Fields are set before the try block, so they hold their defaults even when settings or
        /// version reading throws. A failure there is shown in a message box and logged, and the
        /// background load is then never started because it sits inside the same try.
        /// </summary>
        public MainWindow5()
        {
            editMode = IntConstants.Get(4960) != 0;
            currentType = (AttributeObjectType)IntConstants.Get(4964);
            playerPositions = new List<ItemPosition>();
            clubPositions = new List<ItemPosition>();
            coachPositions = new List<ItemPosition>();
            expiresAt = DateTime.MinValue;
            loadedObject = NoBaseObject.Value;
            currentId = (uint)IntConstants.Get(4968);
            MiniEditorWindowStore.Create(this);
            Application.Current.DispatcherUnhandledException += App_DispatcherUnhandledException;
            InitializeComponent();
            try
            {
                SettingsFileStore.Invoke(AppPaths.Configuration);
                // Walks the entry assembly's attributes. When the type check accepts one, its
                // Version replaces version, or an empty string does if Version is null. The last
                // accepted attribute wins, and version stays null when none is accepted.
                var customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(IntConstants.Get(4972) != 0);
                for (var i = IntConstants.Get(4976); i < (int)ObjectArrayLength.GetLength(customAttributes); i += IntConstants.Get(4980))
                {
                    var customAttribute = customAttributes[i];
                    if (TypeComparer.IsSameType(customAttribute.GetType(), typeof(AssemblyFileVersionAttribute)))
                    {
                        version = AssemblyFileVersionAttributeCaster.CastTo(customAttribute).Version ?? "";
                    }
                }
                LoadSettings();

                // The worker exists only as a local. Its DoWork runs workerLoadData_DoWork on a
                // thread-pool thread, so that method must not touch controls directly. No
                // RunWorkerCompleted handler is attached, so an exception leaving DoWork is
                // captured by the worker and goes unreported.
                var backgroundWorker = new System.ComponentModel.BackgroundWorker();
                backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(workerLoadData_DoWork);
                backgroundWorker.RunWorkerAsync();
            }
            catch (Exception exp)
            {
                var result = MessageBox.Show(exp.Message);
                LoggingConfigurator.ReportLogger.Error(exp);
            }
        }

        /// <summary>
        /// Replaced by every LoadGameData attempt through GameEnvironment.ResetInstance, and shared
        /// by all windows since it is static.
        /// </summary>
        private static GameEnvironment fmDataContext = NoGameEnvironment.Value;

        private static string GetVersionString()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Both overloads end in LoggingConfigurator.LogErrorWithException; the one-argument form
        /// passes an empty caption.
        /// </summary>
        internal static void LogError(Exception exception, string caption)
        {
            LoggingConfigurator.LogErrorWithException(exception, caption);
        }

        public static void LogError(Exception exception)
        {
            LogError(exception, "");
        }

        private static string ResolveText(string text)
        {
            return "";
        }

        /// <summary>
        /// Can be called from any thread. The text is copied into a MessageBoxState and the dialog
        /// is queued on the application dispatcher with BeginInvoke, so this method logs and
        /// returns before the box appears. message and caption are dereferenced, so passing null
        /// throws NullReferenceException.
        /// </summary>
        public static void ShowErrorDialog(Exception exception, string message, string caption)
        {
            var messageBoxState = new MessageBoxState();
            messageBoxState.Caption = "";
            messageBoxState.Message = "";
            // Each test turns the is-empty result into 1 or 0 and compares it with a table value.
            // That decides between the given text and a fallback: the exception's message for the
            // body, or a string-table caption for the title.
            if ((message.Equals("") ? 1 : 0) == IntConstants.Get(4208)) messageBoxState.Message = message;
            else messageBoxState.Message = exception.Message;
            if ((caption.Equals("") ? 1 : 0) == IntConstants.Get(4212)) messageBoxState.Caption = caption;
            else messageBoxState.Caption = StringTable.Get(4003);

            var dispatcherOperation = Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(4216),
                new DispatcherOperationCallback(messageBoxState.ShowMessage), ObjectHolder.Value);
            LogError(exception);
        }

        /// <summary>
        /// Picks one of two fixed dialogs by a type check on the exception, queues it on the
        /// dispatcher, logs the exception, then sets Handled from a table flag. When that flag is
        /// false, WPF goes on treating the exception as unhandled.
        /// </summary>
        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (TypeComparer.IsSameType(e.Exception.GetType(), typeof(UnauthorizedAccessException)))
            {
                // The callback delegates are built on first use and cached in static fields of
                // DispatcherCallbacks, so later exceptions reuse the same delegate instead of
                // allocating a new one.
                var dispatcherOperation = Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(4368),
                    DispatcherCallbacks.cachedFatalCallback ?? (DispatcherCallbacks.cachedFatalCallback =
                        new DispatcherOperationCallback(DispatcherCallbacks.Instance.ShowFatalMessage)),
                    ObjectHolder.Value);
            }
            else
            {
                var dispatcherOperation2 = Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(4372),
                    DispatcherCallbacks.cachedWarningCallback ?? (DispatcherCallbacks.cachedWarningCallback =
                        new DispatcherOperationCallback(DispatcherCallbacks.Instance.ShowWarningMessage)),
                    ObjectHolder.Value);
            }
            LogError(e.Exception);
            e.Handled = IntConstants.Get(4376) != 0;
        }

        /// <summary>
        /// Retries LoadGameData for as long as its result, taken as 1 or 0, equals the table value,
        /// sleeping a table interval between attempts. An exception thrown by Sleep, such as an
        /// interrupt, is swallowed and the loop carries on.
        /// </summary>
        private void workerLoadData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while ((LoadGameData() ? 1 : 0) == IntConstants.Get(4384))
            {
                try
                {
                    Thread.Sleep(IntConstants.Get(4380));
                }
                catch
                {
                }
            }
            // Loaded: the label UpdateLoadingLabel set at each attempt is reset on the UI thread.
            Application.Current.Dispatcher.BeginInvoke(new DispatcherOperationCallback(ResetLoadingLabel), ObjectHolder.Value);
        }

        /// <summary>
        /// Wired to the window's Loaded event in the markup. The combo box is filled first, then
        /// three layouts are loaded, and every grid is hidden before InitializeView runs, so no
        /// grid stays visible unless a later step shows it.
        /// </summary>
        private void miniFMRTE1_Loaded(object sender, RoutedEventArgs e)
        {
            FillTypeComboBox();
            LoadLayout((AttributeObjectType)IntConstants.Get(4388));
            LoadLayout((AttributeObjectType)IntConstants.Get(4392));
            LoadLayout((AttributeObjectType)IntConstants.Get(4396));
            HideAllGrids();
            InitializeView();
        }

        /// <summary>
        /// DragMove is called after the base handler, so a left press on any area that no child
        /// handles lets the user drag the window.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        /// <summary>
        /// Runs on the worker thread. UpdateLoadingLabel is queued on the UI dispatcher because
        /// controls may only be touched there, and it runs asynchronously, so the label may change
        /// after the attach has started. Each call builds a fresh game environment, installs it and
        /// attaches a memory scanner to the game database. The session state is then compared with
        /// a table value to pick the return flag.
        /// </summary>
        private bool LoadGameData()
        {
            try
            {
                var dispatcherOperation = Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(4400),
                    new DispatcherOperationCallback(UpdateLoadingLabel), ObjectHolder.Value);
                fmDataContext = GameEnvironment.ResetInstance();
                fmDataContext.Install((SwitchState)IntConstants.Get(4404),
                    string.Empty, null, IntConstants.Get(4408) != 0);
                var memoryScanner = MemoryScanner.GetInstance(IntConstants.Get(4412) != 0);
                GameDatabase.GetInstance().Attach(memoryScanner);
                if ((int)fmDataContext.session.GetState() == 
                    IntConstants.Get(4416))
                {
                    return IntConstants.Get(4420) != 0;
                }
                return IntConstants.Get(4424) != 0;
            }
            catch (TypedException ex)
            {
                MessageBoxResult messageBoxResult = MessageBox.Show(TypedExceptionMessageReader.Invoke(ex));
                return IntConstants.Get(4428) != 0;
            }
        }

        /// <summary>
        /// Clearing first keeps repeated calls from adding duplicate entries, and only two entries
        /// are added. Each entry is a KeyValuePair of an object type and a label.
        /// DisplayMemberPath, read from the string table, names which of the pair's Key or Value
        /// properties is displayed. Setting SelectedIndex raises SelectionChanged whenever the
        /// selection actually changes.
        /// </summary>
        private void FillTypeComboBox()
        {
            typeComboBox.Items.Clear();
            var playerIndex = typeComboBox.Items.Add(new KeyValuePair<AttributeObjectType, string>((AttributeObjectType)IntConstants.Get(4432), StringTable.Get(4881)));
            var coachIndex = typeComboBox.Items.Add(new KeyValuePair<AttributeObjectType, string>((AttributeObjectType)IntConstants.Get(4436), StringTable.Get(4894)));
            typeComboBox.DisplayMemberPath = StringTable.Get(3655);
            typeComboBox.SelectedIndex = IntConstants.Get(4440);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Adds one row definition to the grid for currentType, then has AddAttributeItems fill the
        /// new row. A new RowDefinition is made on every click because a definition can belong to
        /// only one Grid.
        /// </summary>
        private void btnNewVer_Click(object sender, RoutedEventArgs e)
        {
            var rowDefinition = new RowDefinition();
            switch (currentType)
            {
                case AttributeObjectType.Player:
                    playerGrid.RowDefinitions.Add(rowDefinition);
                    AddAttributeItems(IntConstants.Get(4512) != 0, playerGrid);
                    return;
                case AttributeObjectType.Club:
                    clubGrid.RowDefinitions.Add(rowDefinition);
                    AddAttributeItems(IntConstants.Get(4516) != 0, clubGrid);
                    return;
                case AttributeObjectType.Coach:
                    coachGrid.RowDefinitions.Add(rowDefinition);
                    AddAttributeItems(IntConstants.Get(4520) != 0, coachGrid);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Removes a row only while the grid has more rows than a table minimum. RemoveAt and
        /// RemoveAttributeItems both receive the count minus a table value as their index. RemoveAt
        /// throws ArgumentOutOfRangeException if that index falls outside 0 to count minus 1.
        /// </summary>
        private void btnRemVer_Click(object sender, RoutedEventArgs e)
        {
            switch (currentType)
            {
                case AttributeObjectType.Player:
                    var rowCountP = playerGrid.RowDefinitions.Count;
                    if (rowCountP > IntConstants.Get(4524))
                    {
                        playerGrid.RowDefinitions.RemoveAt(rowCountP - IntConstants.Get(4528));
                        RemoveAttributeItems(IntConstants.Get(4532) != 0, playerGrid, rowCountP - IntConstants.Get(4536));
                    }

                    return;
                case AttributeObjectType.Club:
                    var rowCountC = clubGrid.RowDefinitions.Count;
                    if (rowCountC > IntConstants.Get(4540))
                    {
                        RemoveAttributeItems(IntConstants.Get(4544) != 0, clubGrid, rowCountC - IntConstants.Get(4548));
                        clubGrid.RowDefinitions.RemoveAt(rowCountC - IntConstants.Get(4552));
                    }

                    return;
                case AttributeObjectType.Coach:
                    var rowCountS = coachGrid.RowDefinitions.Count;
                    if (rowCountS > IntConstants.Get(4556))
                    {
                        RemoveAttributeItems(IntConstants.Get(4560) != 0, coachGrid, rowCountS - IntConstants.Get(4564));
                        coachGrid.RowDefinitions.RemoveAt(rowCountS - IntConstants.Get(4568));
                    }

                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// The new column's width is a GridLength built from a table number and a GridUnitType
        /// taken from the table. Errors in this handler are caught and logged rather than
        /// propagated.
        /// </summary>
        private void btnNewHor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var columnDefinition = new ColumnDefinition();
                columnDefinition.SetValue(ColumnDefinition.WidthProperty,
                    new GridLength(IntConstants.GetDouble(4572), (GridUnitType)IntConstants.Get(4580)));
                switch (currentType)
                {
                    case AttributeObjectType.Player:
                        playerGrid.ColumnDefinitions.Add(columnDefinition);
                        AddAttributeItems(IntConstants.Get(4584) != 0, playerGrid);
                        return;
                    case AttributeObjectType.Club:
                        clubGrid.ColumnDefinitions.Add(columnDefinition);
                        AddAttributeItems(IntConstants.Get(4588) != 0, clubGrid);
                        return;
                    case AttributeObjectType.Coach:
                        coachGrid.ColumnDefinitions.Add(columnDefinition);
                        AddAttributeItems(IntConstants.Get(4592) != 0, coachGrid);
                        break;
                    default:
                        return;
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Works like btnRemVer_Click but on columns. Nothing happens unless the column count
        /// exceeds a table minimum. The computed index goes to ColumnDefinitions.RemoveAt and to
        /// RemoveAttributeItems, together with this handler's own table flag.
        /// </summary>
        private void btnRemHor_Click(object sender, RoutedEventArgs e)
        {
            switch (currentType)
            {
                case AttributeObjectType.Player:
                    var columnCountP = playerGrid.ColumnDefinitions.Count;
                    if (columnCountP > IntConstants.Get(4596))
                    {
                        playerGrid.ColumnDefinitions.RemoveAt(columnCountP - IntConstants.Get(4600));
                        RemoveAttributeItems(IntConstants.Get(4604) != 0, playerGrid, columnCountP - IntConstants.Get(4608));
                    }

                    return;
                case AttributeObjectType.Club:
                    var columnCountC = clubGrid.ColumnDefinitions.Count;
                    if (columnCountC > IntConstants.Get(4612))
                    {
                        clubGrid.ColumnDefinitions.RemoveAt(columnCountC - IntConstants.Get(4616));
                        RemoveAttributeItems(IntConstants.Get(4620) != 0, clubGrid, columnCountC - IntConstants.Get(4624));
                    }

                    return;
                case AttributeObjectType.Coach:
                    var columnCountS = coachGrid.ColumnDefinitions.Count;
                    if (columnCountS > IntConstants.Get(4628))
                    {
                        coachGrid.ColumnDefinitions.RemoveAt(columnCountS - IntConstants.Get(4632));
                        RemoveAttributeItems(IntConstants.Get(4636) != 0, coachGrid, columnCountS - IntConstants.Get(4640));
                    }

                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Both counts are read after the caller has added its definition, so they already include
        /// the new row or column. With addRow true, one item is made per column, all in row
        /// rowCount minus a table offset; with addRow false, one item is made per row, all in
        /// column columnCount minus an offset. Example: after a row is added to a grid with 4 rows
        /// and 3 columns, the loop covers column indices below 3 and puts each item in row 4 minus
        /// the offset.
        /// </summary>
        private void AddAttributeItems(bool addRow, Grid grid)
        {
            var columnCount = grid.ColumnDefinitions.Count;
            var rowCount = grid.RowDefinitions.Count;
            if (addRow)
            {
                for (var i = IntConstants.Get(4644); i < columnCount; i += IntConstants.Get(4656))
                {
                    // Each item is created for currentType and passed through SingletonThirtyThree
                    // with a table flag before it gets its grid position.
                    var userAttributeItem = AttributeItemFactory.Create(currentType);
                    SingletonThirtyThree.Invoke(userAttributeItem, IntConstants.Get(4648) != 0);
                    userAttributeItem.SetValue(Grid.RowProperty, rowCount - IntConstants.Get(4652));
                    userAttributeItem.SetValue(Grid.ColumnProperty, i);
                    var childIndex = grid.Children.Add(userAttributeItem);
                }
            }
            else
            {
                for (var j = IntConstants.Get(4660); j < rowCount; j += IntConstants.Get(4672))
                {
                    var userAttributeItem2 = AttributeItemFactory.Create(currentType);
                    SingletonThirtyThree.Invoke(userAttributeItem2, IntConstants.Get(4664) != 0);
                    userAttributeItem2.SetValue(Grid.RowProperty, j);
                    userAttributeItem2.SetValue(Grid.ColumnProperty, columnCount - IntConstants.Get(4668));
                    grid.Children.Add(userAttributeItem2);
                }
            }

            // Every add writes the layout for currentType at once, so the saved file follows each
            // new row or column.
            SaveLayout(currentType);
        }

        /// <summary>
        /// Only the Player and Coach cases do anything; other types leave the grids untouched.
        /// Items are added on top of the existing children, so calling this twice for one type
        /// doubles them.
        /// </summary>
        private void PopulateGrid(AttributeObjectType type)
        {
            switch (type)
            {
                case AttributeObjectType.Player:
                {
                    var maxRow = IntConstants.Get(4708);
                    var maxColumn = IntConstants.Get(4712);
                    // Tracks the largest row and column seen while placing items. Grid clamps a
                    // Row or Column beyond its definitions to the last one, so items can be added
                    // first and move into place once the loops after this one append definitions.
                    // Those loops stop when the count minus a table value is no longer below the
                    // maximum: with a maximum column of 5 and 2 existing columns, columns are
                    // appended until the count minus that value reaches 5.
                    foreach (var itemPosition in playerPositions)
                    {
                        if (ItemPositionRowReader.Invoke(itemPosition) > maxRow) maxRow = ItemPositionRowReader.Invoke(itemPosition);
                        if (ItemPositionColumnReader.Invoke(itemPosition) > maxColumn) maxColumn = ItemPositionColumnReader.Invoke(itemPosition);
                        var userAttributeItem = AttributeItemFactory.Create((AttributeObjectType)IntConstants.Get(4716));
                        AttributeItemAttributeSetter.Invoke(userAttributeItem, ItemPositionAttributeReader.Invoke(itemPosition));
                        SingletonThirtyThree.Invoke(userAttributeItem, IntConstants.Get(4720) != 0);
                        userAttributeItem.SetValue(Grid.RowProperty, ItemPositionRowReader.Invoke(itemPosition));
                        userAttributeItem.SetValue(Grid.ColumnProperty, ItemPositionColumnReader.Invoke(itemPosition));
                        var childIndex = playerGrid.Children.Add(userAttributeItem);
                    }

                    while (playerGrid.ColumnDefinitions.Count - IntConstants.Get(4724) < maxColumn) playerGrid.ColumnDefinitions.Add(new ColumnDefinition());
                    while (playerGrid.RowDefinitions.Count - IntConstants.Get(4728) < maxRow) playerGrid.RowDefinitions.Add(new RowDefinition());

                    break;
                }
                case AttributeObjectType.Coach:
                {
                    var maxRow2 = IntConstants.Get(4732);
                    var maxColumn2 = IntConstants.Get(4736);
                    // Repeats the player steps for coachGrid and coachPositions.
                    foreach (var itemPosition2 in coachPositions)
                    {
                        if (ItemPositionRowReader.Invoke(itemPosition2) > maxRow2) maxRow2 = ItemPositionRowReader.Invoke(itemPosition2);
                        if (ItemPositionColumnReader.Invoke(itemPosition2) > maxColumn2) maxColumn2 = ItemPositionColumnReader.Invoke(itemPosition2);
                        var userAttributeItem2 = AttributeItemFactory.Create((AttributeObjectType)IntConstants.Get(4740));
                        AttributeItemAttributeSetter.Invoke(userAttributeItem2, ItemPositionAttributeReader.Invoke(itemPosition2));
                        SingletonThirtyThree.Invoke(userAttributeItem2, IntConstants.Get(4744) != 0);
                        userAttributeItem2.SetValue(Grid.RowProperty, ItemPositionRowReader.Invoke(itemPosition2));
                        userAttributeItem2.SetValue(Grid.ColumnProperty, ItemPositionColumnReader.Invoke(itemPosition2));
                        var childIndex2 = coachGrid.Children.Add(userAttributeItem2);
                    }

                    while (coachGrid.ColumnDefinitions.Count - IntConstants.Get(4748) < maxColumn2) coachGrid.ColumnDefinitions.Add(new ColumnDefinition());
                    while (coachGrid.RowDefinitions.Count - IntConstants.Get(4752) < maxRow2) coachGrid.RowDefinitions.Add(new RowDefinition());

                    break;
                }
            }
        }

        /// <summary>
        /// Creates a directory under the application base directory, which is a no-op if it already
        /// exists. The whole list is then serialized with XmlSerializer to a path built from the
        /// base directory, string-table parts and fileName, and StreamWriter overwrites any
        /// existing file there. Any failure, including building the serializer, is shown in full in
        /// a message box and logged, and nothing is thrown to the caller.
        /// </summary>
        private void SavePositions(string fileName, List<ItemPosition> positions)
        {
            try
            {
                var directoryInfo = System.IO.Directory.CreateDirectory(StringConcatenation.Concatenate(AppDomain.CurrentDomain.BaseDirectory,
                    StringTable.Get(4966)));
                var path = StringConcatenation.Concatenate(AppDomain.CurrentDomain.BaseDirectory,
                    StringTable.Get(4989));
                var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(List<ItemPosition>));
                var streamWriter = new StreamWriter(path + StringTable.Get(5010) + fileName);
                try
                {
                    xmlSerializer.Serialize(streamWriter, positions);
                    // Close flushes the XML. The finally block still disposes the writer when
                    // Serialize throws, and disposing an already closed writer does nothing.
                    streamWriter.Close();
                }
                finally
                {
                    ((IDisposable)streamWriter)?.Dispose();
                }
            }
            catch (Exception exp)
            {
                var messageBoxResult = MessageBox.Show(exp.ToString());
                LogError(exp);
            }
        }

        /// <summary>
        /// Re-reads the settings from the settings file.
        /// </summary>
        private void LoadSettings()
        {
            AppPaths.Configuration = ConfigFileLoader.LoadConfig();
        }

        /// <summary>
        /// Each object type keeps its positions and its layout file: players, clubs, or staff for
        /// coaches.
        /// </summary>
        private List<ItemPosition> PositionsOf(AttributeObjectType type) =>
            type == AttributeObjectType.Club ? clubPositions : type == AttributeObjectType.Coach ? coachPositions : playerPositions;

        private static string FileNameOf(AttributeObjectType type) =>
            type == AttributeObjectType.Club ? Clubs_FILENAME : type == AttributeObjectType.Coach ? Staff_FILENAME : Players_FILENAME;

        /// <summary>
        /// Reads the saved positions of the type and lays its grid out from them. A failure is
        /// shown and logged as SavePositions does.
        /// </summary>
        private void LoadLayout(AttributeObjectType type)
        {
            try
            {
                var positions = PositionsOf(type);
                positions.Clear();
                positions.AddRange(LayoutStore.Load(FileNameOf(type)));
                PopulateGrid(type);
            }
            catch (Exception exp)
            {
                var messageBoxResult = MessageBox.Show(exp.ToString());
                LogError(exp);
            }
        }

        /// <summary>
        /// Takes the positions of the type's grid items, as they now stand, and saves them.
        /// </summary>
        private void SaveLayout(AttributeObjectType type)
        {
            var grid = type == AttributeObjectType.Club ? clubGrid : type == AttributeObjectType.Coach ? coachGrid : playerGrid;
            var positions = PositionsOf(type);
            positions.Clear();
            foreach (var child in grid.Children)
            {
                positions.Add(UserAttributeItemCaster.Cast(child).ToPosition());
            }
            SavePositions(FileNameOf(type), positions);
        }

        /// <summary>
        /// Takes out the items of the row (removeRow) or column that was just removed, and saves the
        /// layout.
        /// </summary>
        private void RemoveAttributeItems(bool removeRow, Grid grid, int index)
        {
            var items = new List<UIElement>();
            foreach (UIElement child in grid.Children)
            {
                if ((removeRow ? Grid.GetRow(child) : Grid.GetColumn(child)) == index) items.Add(child);
            }
            foreach (var item in items)
            {
                grid.Children.Remove(item);
            }
            SaveLayout(currentType);
        }

        /// <summary>
        /// Loads the language, captions the buttons and shows the grid of the selected type.
        /// </summary>
        private void InitializeView()
        {
            InitializeLanguageProvider();
            TranslateButtons();
            ShowCurrentGrid();
        }

        /// <summary>
        /// The grid shows the loaded game's object of its type: for coaches the human manager the
        /// load found (the gamer, kept in ReserveStaff), for players the first loaded player.
        /// </summary>
        private void ShowCurrentGrid()
        {
            currentObject = currentType == AttributeObjectType.Coach ? (BaseObject)GameDatabase.ReserveStaff?.FirstOrDefault() : GameDatabase.Players?.FirstOrDefault();
            if (currentType == AttributeObjectType.Coach) ShowCoachGrid();
            else ShowPlayerGrid();
        }

        /// <summary>
        /// The chosen entry's key is the object type whose grid the editor now works on.
        /// </summary>
        private void comboTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (typeComboBox.SelectedItem == null) return;
            currentType = ((KeyValuePair<AttributeObjectType, string>)typeComboBox.SelectedItem).Key;
            ShowCurrentGrid();
        }

        /// <summary>
        /// Switches edit mode for every item of every grid and shows the selected grid again.
        /// </summary>
        private void btnEditMode_Click(object sender, RoutedEventArgs e)
        {
            editMode = !editMode;
            foreach (var grid in new[] { playerGrid, clubGrid, coachGrid })
            {
                foreach (var child in grid.Children) SingletonThirtyThree.Invoke(UserAttributeItemCaster.Cast(child), editMode);
            }
            ShowCurrentGrid();
        }

        /// <summary>
        /// The toolbar's close button.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Looks text up in the language document; when it is not there, the text itself is
        /// given if keepText, else an empty string.
        /// </summary>
        public static string Translate(string text, bool keepText)
        {
            var node = xmlLang?.Document?.SelectSingleNode(text);
            if (node != null) return node.InnerText;
            return keepText ? text : "";
        }

        /// <summary>
        /// Saves only the layout for the currently selected type.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveLayout(currentType);
        }

        /// <summary>
        /// Hides every grid first so that only this one is visible, then passes each child through
        /// the caster to AttributeItemShower. The cast expects every child to be an attribute item, which
        /// holds as long as children come only from AddAttributeItems and PopulateGrid.
        /// </summary>
        private void ShowPlayerGrid()
        {
            HideAllGrids();
            playerGrid.Visibility = (System.Windows.Visibility)IntConstants.Get(4848);
            foreach (var child in playerGrid.Children)
            {
                var userAttributeItem = UserAttributeItemCaster.Cast(child);
                AttributeItemShower.Invoke(userAttributeItem);
            }
        }

        /// <summary>
        /// Does the same as ShowPlayerGrid for coachGrid.
        /// </summary>
        private void ShowCoachGrid()
        {
            HideAllGrids();
            coachGrid.Visibility = (System.Windows.Visibility)IntConstants.Get(4852);
            foreach (var child in coachGrid.Children)
            {
                var userAttributeItem = UserAttributeItemCaster.Cast(child);
                AttributeItemShower.Invoke(userAttributeItem);
            }
        }

        /// <summary>
        /// Sets all three grids to a Visibility read from the table; the show methods call this
        /// before revealing their own grid.
        /// </summary>
        private void HideAllGrids()
        {
            playerGrid.Visibility = (System.Windows.Visibility)IntConstants.Get(4856);
            clubGrid.Visibility = (System.Windows.Visibility)IntConstants.Get(4860);
            coachGrid.Visibility = (System.Windows.Visibility)IntConstants.Get(4864);
        }

        /// <summary>
        /// Sets the five toolbar button captions from translated string-table keys.
        /// </summary>
        private void TranslateButtons()
        {
            newHorizontalButton.Content = Translate(StringTable.Get(5681));
            removeHorizontalButton.Content = Translate(StringTable.Get(5770));
            newVerticalButton.Content = Translate(StringTable.Get(5859));
            removeVerticalButton.Content = Translate(StringTable.Get(5942));
            saveButton.Content = Translate(StringTable.Get(6025));
        }

        /// <summary>
        /// Setting Source starts the load. With IsAsynchronous true, the XML is read on a
        /// background thread and bound data appears once it finishes.
        /// </summary>
        private void InitializeLanguageProvider()
        {
            xmlLang = new XmlDataProvider();
            xmlLang.IsAsynchronous = IntConstants.Get(4896) != 0;
            xmlLang.Source = new Uri(StringTable.Get(6207), (UriKind)IntConstants.Get(4900));
        }

        /// <summary>
        /// Wraps key between two string-table fragments and translates the joined text with a table
        /// flag. Translate(text) calls the same two-argument overload with its own flag.
        /// </summary>
        public static string LoadLocalizedFile(string key)
        {
            return Translate(StringJoiner.JoinThreeStrings(StringTable.Get(6294), key, StringTable.Get(6299)), IntConstants.Get(4912) != 0);
        }

        public static string Translate(string text)
        {
            return Translate(text, IntConstants.Get(4916) != 0);
        }

        /// <summary>
        /// Sets WindowState to a value taken from the table.
        /// </summary>
        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = (WindowState)IntConstants.Get(4932);
        }

        /// <summary>
        /// Exposes the stored DoWork handler for reading and replacing. The constructor subscribes
        /// workerLoadData_DoWork directly and does not go through this field.
        /// </summary>
        public System.ComponentModel.DoWorkEventHandler worker_loadData_doWork
        {
            get => workerLoadDataDoWork;
            set => workerLoadDataDoWork = value;
        }

        /// <summary>
        /// Has the DispatcherOperationCallback shape so LoadGameData can queue it on the UI thread.
        /// It sets the loading label's visibility from the table, ignores its argument and returns
        /// ObjectHolder.Value.
        /// </summary>
        private object UpdateLoadingLabel(object argument)
        {
            loadingLabel.Visibility = (System.Windows.Visibility)IntConstants.Get(4952);
            return ObjectHolder.Value;
        }

        /// <summary>
        /// Same shape as UpdateLoadingLabel, but sets the label to a different table visibility.
        /// </summary>
        private object ResetLoadingLabel(object argument)
        {
            loadingLabel.Visibility = (System.Windows.Visibility)IntConstants.Get(4956);
            return ObjectHolder.Value;
        }

        /// <summary>
        /// Carries the message and caption from ShowErrorDialog into the dispatcher callback. The
        /// dialog text is fixed when it is queued, even though the box shows later on the UI
        /// thread.
        /// </summary>
        private sealed class MessageBoxState
        {
            public string Message;

            public string Caption;

            public MessageBoxState()
            {
            }

            /// <summary>
            /// The button set and icon come from the table, and the argument is ignored.
            /// </summary>
            internal object ShowMessage(object argument)
            {
                var messageBoxResult = MessageBox.Show(Message, Caption,
                    (MessageBoxButton)IntConstants.Get(116171), (MessageBoxImage)IntConstants.Get(116175));
                return ObjectHolder.Value;
            }
        }

        /// <summary>
        /// Holds the two fixed dialogs used by App_DispatcherUnhandledException: a single Instance
        /// made by DispatcherCallbacksFactory, plus static fields that cache delegates bound to
        /// that Instance.
        /// </summary>
        [Serializable]
        internal sealed class DispatcherCallbacks
        {
            public static DispatcherOperationCallback cachedFatalCallback;

            public static DispatcherOperationCallback cachedWarningCallback;

            public static readonly DispatcherCallbacks Instance = DispatcherCallbacksFactory.Create();

            public DispatcherCallbacks()
            {
            }

            /// <summary>
            /// Shows a fixed string-table message under the same caption entry that ShowErrorDialog
            /// uses as its fallback, with button set and icon taken from the table.
            /// </summary>
            internal object ShowFatalMessage(object argument)
            {
                var messageBoxResult = MessageBox.Show(StringTable.Get(4409), StringTable.Get(4003),
                    (MessageBoxButton)IntConstants.Get(116179), (MessageBoxImage)IntConstants.Get(116183));
                return ObjectHolder.Value;
            }

            /// <summary>
            /// Follows the same pattern as ShowFatalMessage with another message entry and its own
            /// table button and icon values.
            /// </summary>
            internal object ShowWarningMessage(object argument)
            {
                var messageBoxResult = MessageBox.Show(StringTable.Get(106716), StringTable.Get(4003),
                    (MessageBoxButton)IntConstants.Get(116187), (MessageBoxImage)IntConstants.Get(116191));
                return ObjectHolder.Value;
            }
        }

        public delegate void LoadDataHandler();
    }
}
