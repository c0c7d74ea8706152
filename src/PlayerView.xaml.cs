/*
 * Shows the players matched to one club in a sortable ListView and wires the actions offered on
 * them. Load builds a Club from a pointer, filters the game database's players through
 * isPlayerOrStaffWanted, and reveals the grid only once at least one player matched. The context
 * menu built by createPlayerDataGridContextMenu and the bottom buttons act on the current
 * selection: copying IDs to the clipboard, shortlist and command actions handed to
 * ListViewHelpers, and CSV or XML export through a modal ExportWindow. Dragging a column header
 * raises a Move on the grid's column collection, which is mirrored into a list taken from the
 * configuration.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using log4net;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.ActionsCenter;
using System.Windows.Threading;

namespace App2
{
    /// <summary>
    /// Interaction logic for PlayerView.xaml
    /// </summary>
    internal sealed partial class PlayerListWindow : PageBase
    {
        /// <summary>
        /// Set only by Load, before the player filter runs, because isPlayerOrStaffWanted reads its
        /// ClubId.
        /// </summary>
        private Club m_activeClub;

        /// <summary>
        /// Players list - view source
        /// </summary>
        private List<Player> m_lstPlayers;

        private GridViewColumnHeader _lastHeaderClicked;

        /// <summary>
        /// Current used list sort direction
        /// </summary>
        private ListSortDirection _lastDirection = ListSortDirection.Ascending;

        public PlayerListWindow()
        {
            InitializeComponent();
            EventOnItemPressed = null;
            // Runs before any data is loaded, passing the ListView and a new PlayerSortComparer to
            // ListComparerApplier.Call.
            ListComparerApplier.Call(this.playersList, new PlayerSortComparer());
            // Subscribing in the constructor means every column drag, even before Load, goes
            // through PlayerColumns_CollectionChanged.
            this.playersGridView.Columns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(PlayerColumns_CollectionChanged);
        }

        private void PlayerColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only reorders are handled; added or removed columns pass through untouched. Example:
            // dragging the third column to the front gives OldStartingIndex 2 and NewStartingIndex
            // 0, so entry 2 of the list from ListKeyConverter.Invoke moves to index 0, and
            // StateHolderHundredSeven.Invoke is called only after that move.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move)
            {
                ListViewHelpers.MoveListItem(ListKeyConverter.Invoke(AppPaths.Configuration), e.OldStartingIndex, e.NewStartingIndex);
                StateHolderHundredSeven.Invoke(AppPaths.Configuration);
            }
        }

        internal override int ViewId
        {
            get { return IntConstants.Get(87588); }
        }

        /// <summary>
        /// Responsible for initial data load into the Player UserControl
        /// </summary>
        /// <param name="ptr"></param>
        public override void Load(uint ptr)
        {
            // The grid starts hidden and is shown again only on the success path below.
            this.mainGrid.Visibility = System.Windows.Visibility.Hidden;
            // Must precede FindAll, since the predicate passed to it reads m_activeClub.ClubId.
            m_activeClub = new Club(ptr);
            m_lstPlayers = GameDatabase.Players.FindAll(new Predicate<Player>(isPlayerOrStaffWanted));
            // Count > 0 means zero matches leave the grid hidden and skip
            // SetPlayerRelatedViewLogic.
            if(m_lstPlayers != null && m_lstPlayers.Count > 0)
            {
                SetPlayerRelatedViewLogic();
                this.mainGrid.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Clears the players list
        /// </summary>
        public void RefreshPlayers()
        {
            // Dropping all subscribers means handlers attached before the refresh are not called
            // for later clicks.
            EventOnItemPressed = null;
            m_lstPlayers = null;
            // ItemsSource must be cleared first, because WPF throws InvalidOperationException from
            // Items.Clear while an ItemsSource is in use.
            this.playersList.ItemsSource = null;
            this.playersList.Items.Clear();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

        }

        private void listPlayers_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
        }

        public delegate void ItemAddedHandler();
        /// <summary>
        /// Carries the uint key and char value copied from a KeyCaptureDialog key pair.
        /// </summary>
        public delegate void ItemPressedHandler(KeyValuePair<uint,char> item);

        /// <summary>
        /// Event to be raised when an item is clicked
        /// </summary>
        public event ItemPressedHandler EventOnItemPressed;

        public event ItemAddedHandler EventOnItemAdded;

        private void lblText2_Click(object sender, RoutedEventArgs e)
        {
            // Expects the button to sit in a Grid directly inside a KeyCaptureDialog; any other
            // layout gives null here and a NullReferenceException when the parent or item is used.
            Grid parent = ((sender as Button).Parent as Grid);
            KeyCaptureDialog item = (parent.Parent as KeyCaptureDialog);
            if(EventOnItemPressed != null)
                EventOnItemPressed(new KeyValuePair<uint, char>(item.PrimaryKey.Key, item.PrimaryKey.Value));
        }

        /// <summary>
        /// Same walk up the visual parents as lblText2_Click, but reports SecondaryKey instead of
        /// PrimaryKey.
        /// </summary>
        private void lblClub_Click(object sender, RoutedEventArgs e)
        {
            Grid parent = ((sender as Button).Parent as Grid);
            KeyCaptureDialog item = (parent.Parent as KeyCaptureDialog);
            if(EventOnItemPressed != null)
                EventOnItemPressed(new KeyValuePair<uint, char>(item.SecondaryKey.Key, item.SecondaryKey.Value));
        }

        private void createPlayerDataGridContextMenu()
        {
            // Any previous menu is discarded, so each call rebuilds every item, including the
            // shortlist and command entries that depend on the current configuration.
            this.playersList.ContextMenu = null;
            this.playersList.ContextMenu = new System.Windows.Controls.ContextMenu();
            // FindResource throws if the key is not found, so the style must be reachable from
            // this page's resources.
            this.playersList.ContextMenu.Style = ((System.Windows.Style)(this.FindResource(((object)(Mt.CONTEXT_MENU_KEY)))));

            MenuItem menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyName_Click));
            menuItem.Header = TextFormatter.Normalize(Mt.DS_COPY_NAME);
            this.playersList.ContextMenu.Items.Add(menuItem);
            this.playersList.ContextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyID_Click));
            menuItem.Header = TextFormatter.Normalize(Mt.DS_COPY_ID, Mt.DS_ONE_LINE);
            this.playersList.ContextMenu.Items.Add(menuItem);
            this.playersList.ContextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuNewHistoryPoint_Click));
            menuItem.Header = TextFormatter.Normalize(Mt.DS_ADD_TO_HISTORY);
            this.playersList.ContextMenu.Items.Add(menuItem);
            this.playersList.ContextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToNewShortlist_Click));
            menuItem.Header = TextFormatter.Normalize(Mt.DS_ADD_TO_NEW_SHORTLIST);
            this.playersList.ContextMenu.Items.Add(menuItem);
            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToExistingShortlist_Click));
            menuItem.Header = TextFormatter.Normalize(Mt.DS_ADD_TO_EXISTING_SHORTLIST);
            this.playersList.ContextMenu.Items.Add(menuItem);

            // The separator and parent entry are added whenever the list holds at least one file,
            // even when every name below is skipped.
            if (ShortlistsAndParsedPagesReader.Invoke(AppPaths.Configuration) != null && ShortlistsAndParsedPagesReader.Invoke(AppPaths.Configuration).Count > 0)
            {
                menuItem = new MenuItem();
                menuItem.Header = TextFormatter.Normalize(Mt.DS_ADD_TO_SHORTLIST);
                this.playersList.ContextMenu.Items.Add(new Separator());

                foreach (string fileName in ShortlistsAndParsedPagesReader.Invoke(AppPaths.Configuration))
                {
                    string tmpFilename = PlayerShortlistControl.ReadShortlistName(fileName);
                    // Files whose shortlist name reads back as empty get no entry.
                    if (!tmpFilename.Equals(String.Empty))
                    {
                        MenuItem item2 = new MenuItem();
                        item2.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new RoutedEventHandler(MenuPlayerAddToShortList));
                        item2.Header = TextFormatter.Normalize(Mt.DS_ADD_TO_FILE) + Mt.DS_NEW_LINE + tmpFilename;
                        // Tag keeps the file name, tying the clicked entry to its shortlist file
                        // for MenuPlayerAddToShortList.
                        item2.Tag = fileName;
                        menuItem.Items.Add(item2);
                    }
                }
                this.playersList.ContextMenu.Items.Add(menuItem);
            }
            
            // Maps each category name to its command strings for player targets; one submenu is
            // built per category and one item per command.
            Dictionary<string, List<string>> m_commandsCategories = ActionManager.getCommandsTypes(DestinationType.PLAYER);
            if (m_commandsCategories.Count > 0)
            {
                MenuItem masterCommandsLabel = new MenuItem();
                masterCommandsLabel.Header = TextFormatter.Normalize(Mt.DS_SEND_COMMAND_TO_FM);

                foreach (string cat in m_commandsCategories.Keys)
                {

                    MenuItem typeLabel;
                    List<string> commands = new List<string>();
                    // The list created above is replaced by the out value.
                    if (m_commandsCategories.TryGetValue(cat, out commands))
                    {
                        typeLabel = new MenuItem();
                        typeLabel.Header = cat;
                        foreach (string c in commands)
                        {
                            MenuItem commandItem = new MenuItem();
                            commandItem.Header = TextFormatter.Normalize(Mt.DS_COMMAND) + c;
                            // Tag holds the bare command string, while Header adds a normalized
                            // prefix.
                            commandItem.Tag = c;
                            commandItem.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new RoutedEventHandler(MenuPlayerApplyCommand));
                            typeLabel.Items.Add(commandItem);
                        }
                        int idx = masterCommandsLabel.Items.Add(typeLabel);
                    }
                }
                // The separator and command menu are appended last, and only when at least one
                // category exists.
                int separatorIdx = this.playersList.ContextMenu.Items.Add(new Separator());
                int masterIdx = this.playersList.ContextMenu.Items.Add(masterCommandsLabel);
            }
            
        }

        private void MenuPlayerApplyCommand(object sender, RoutedEventArgs e)
        {
            // The routed args are passed on so the helper receives the clicked item, which carries
            // the command string in its Tag.
            string retMessage = ListViewHelpers.MenuPlayerApplyCommand(this.playersList, e);
        }

        private void MenuPlayerAddToShortList(object sender, RoutedEventArgs e)
        {
            // The clicked item's Tag holds the shortlist file name set when the menu was built.
            string retVal = ListViewHelpers.MenuPlayerAddToShortList(this.playersList, e);
        }

        private void MenuAddToExistingShortlist_Click(object sender, RoutedEventArgs e)
        {
            ListViewHelpers.AddToExistingShortlist(this.playersList);
        }

        private void MenuAddToNewShortlist_Click(object sender, RoutedEventArgs e)
        {
            string retVal = ListViewHelpers.AddToNewShortlist(this.playersList);
        }

        private void MenuCopyID_Click(object sender, RoutedEventArgs e)
        {
            // Example: selected players with DbId 12 and 40 are copied as "12, 40", in
            // SelectedItems order; Cast<Person> throws if a selected item is not a Person.
            if (playersList.SelectedItems != null && playersList.SelectedItems.Count > 0)
            {
                IList items = playersList.SelectedItems;
                var collection = items.Cast<Person>();

                string result = String.Join(", ",collection.Select(item => item.DbId.ToString()).ToArray());
                ListViewHelpers.CopyToClipboard(result);
            }
        }

        public void ApplyColumnSort(string headerClicked, ListSortDirection direction, ListView listSource_p)
        {
            try
            {
                // APPEARANCE is mapped to the field name APPEARANCES, MORALITY returns without
                // sorting, and an empty header leaves the order unchanged.
                if (headerClicked.Equals("APPEARANCE"))
                {
                    headerClicked = "APPEARANCES";
                }
                else if (headerClicked.Equals("MORALITY")) return;

                if (!headerClicked.Equals(string.Empty))
                {
                    // The sorted sequence replaces ItemsSource, so the ListView rebinds to it.
                    if (direction == ListSortDirection.Descending)
                        listSource_p.ItemsSource = listSource_p.ItemsSource.AsQueryable().SortByFieldName(headerClicked + " descending", null);
                    else
                        listSource_p.ItemsSource = listSource_p.ItemsSource.AsQueryable().SortByFieldName(headerClicked + "", null);
                }
            }
            catch (Exception err)
            {
                // Any failure, including a null header reaching Equals, is shown to the user with
                // its message and source instead of being thrown.
                MessageBoxResult result = System.Windows.MessageBox.Show(err.Message + "\r\n" + err.Source);
            }
        }

        private void SortListSource(string fieldName, ListSortDirection direction, object source)
        {
            try
            {
                // If source is not a ListView, listSource is null and the resulting exception is
                // logged through MainWindow4.LogError instead of shown.
                ListView listSource = source as ListView;
                if (direction == ListSortDirection.Descending)
                    listSource.ItemsSource = listSource.ItemsSource.AsQueryable().SortByFieldName(fieldName + " descending", null);
                else
                    listSource.ItemsSource = listSource.ItemsSource.AsQueryable().SortByFieldName(fieldName + "", null);
            }
            catch (Exception e)
            {
                MainWindow4.LogError(e);
            }
        }

        /*
         * PLAYERS' ACTIONS - EXPORT CSV, XML ...
         */
        private void btnSelectAllPlayers_Click(object sender, RoutedEventArgs e)
        {
            this.playersList.SelectAll();
        }

        private void btnUnSelectAllPlayers_Click(object sender, RoutedEventArgs e)
        {
            this.playersList.UnselectAll();
        }

        private void btnExportCSVPlayers_Click(object sender, RoutedEventArgs e)
        {
            int iLen = 0;
            // Export needs at least one selected row; iLen keeps the count for the description
            // text built below.
            if ((iLen = this.playersList.SelectedItems.Count) > 0)
            {
                var dialog = new System.Windows.Forms.FolderBrowserDialog();
                dialog.ShowNewFolderButton = true;
                dialog.Description = TextFormatter.Normalize(Mt.DS_SELECT_FOLDER, Mt.DS_NEW_LINE);
                // A Windows Forms folder picker; any result other than OK exports nothing.
                System.Windows.Forms.DialogResult result1 = dialog.ShowDialog();
                if (result1 == System.Windows.Forms.DialogResult.OK)
                {
                    IList items = this.playersList.SelectedItems;
                    // Cast<Player> throws once enumerated if any selected item is not a Player.
                    var collection = items.Cast<Player>();
                    // The third argument joins normalized text, the selected count and the CSV
                    // format text; ShowDialog is modal, so the handler returns only after the
                    // export window closes.
                    ExportWindow window1 = new ExportWindow(new PlayerExportRequest(collection.ToList(), dialog.SelectedPath, TextFormatter.Normalize("DISPLAYED", "SELECTED") + iLen + TextFormatter.Normalize(Mt.EXPT_CSV_DS_OUTPUT_FORMAT, Mt.DS_NEW_LINE)));
                    window1.ShowDialog();
                }
            }
            else
            {
                MessageBoxResult result = System.Windows.MessageBox.Show(TextFormatter.Normalize(Mt.DS_NO_DATA_TO_EXPORT, Mt.DS_PICK_ONE_LINE));
            }
        }

        /// <summary>
        /// Same flow as the CSV export; only the format text passed to PlayerExportRequest differs.
        /// </summary>
        private void btnExportXMLPlayers_Click(object sender, RoutedEventArgs e)
        {
            int iLen = 0;
            if ((iLen = this.playersList.SelectedItems.Count) > 0)
            {
                var dialog = new System.Windows.Forms.FolderBrowserDialog();
                dialog.ShowNewFolderButton = true;
                dialog.Description = TextFormatter.Normalize(Mt.DS_SELECT_FOLDER, Mt.DS_NEW_LINE);
                System.Windows.Forms.DialogResult result1 = dialog.ShowDialog();
                if (result1 == System.Windows.Forms.DialogResult.OK)
                {
                    IList items = this.playersList.SelectedItems;
                    var collection = items.Cast<Player>();

                    ExportWindow window1 = new ExportWindow(new PlayerExportRequest(collection.ToList(), dialog.SelectedPath, TextFormatter.Normalize("DISPLAYED", "SELECTED") + iLen + TextFormatter.Normalize(Mt.EXPT_XML_DS_OUTPUT_FORMAT, Mt.DS_NEW_LINE)));
                    window1.ShowDialog();
                }
            }
            else
            {
                // Reached when nothing is selected; no folder dialog is shown.
                MessageBoxResult result = System.Windows.MessageBox.Show(TextFormatter.Normalize(Mt.DS_NO_DATA_TO_EXPORT, Mt.DS_PICK_ONE_LINE));
            }
        }

        private bool isPlayerOrStaffWanted(Player a_player)
        {
            // Valid only after Load has set m_activeClub, since it reads that club's ClubId.
            return a_player.isPlayerOrStaff(m_activeClub.ClubId);
        }
    }
}
