/*
 * Shows the players of one club in a grid whose columns come from a saved list in
 * AppPaths.Configuration, and fills that list with ten default entries when it is null or empty.
 * ShowPlayer is the entry point: it rebuilds the columns, stores the club, gets the club's player
 * ids through ClubRecordPlayerIds, filters GameDatabase.Players by those ids, and then sets the status
 * text. The context menu is built on its own and passes every shortlist and command choice to
 * ListViewHelpers along with the list, so each action works on the current selection. The saved
 * search lists and the player commands each add a submenu only when their source has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using FMRTE_Framework.ActionsCenter;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class PlayerListView : IComponentConnector
    {
        /// <summary>
        /// Holds the club last passed to ShowPlayer, including null; nothing else in this file
        /// changes it.
        /// </summary>
        private ClubRecord currentClub = null;

        public PlayerListView()
        {
            InitializeComponent();

            // Attached to the whole ListView rather than to each item, so a double-click anywhere
            // in it, on a row or not, reaches listItem_Click; a handler added this way skips
            // events already marked handled.
            this.PlayerList.AddHandler(MouseDoubleClickEvent, new RoutedEventHandler(listItem_Click));
        }

        internal void ShowPlayer(ClubRecord club)
        {
            // Columns are rebuilt before the null check, so even a null club refreshes them; on
            // null the previous ItemsSource and status text stay as they were.
            InitializePlayerColumns();

            currentClub = club;
            if (currentClub == null)
                return;

            List<int> playerIds = ClubRecordPlayerIds.Invoke(currentClub);
            // Keeps the players whose RecordIdAndUriEscaper value appears in the id list, in
            // GameDatabase.Players order rather than id order; for example, ids [7, 3] and players
            // valued 3, 5 and 7 give the players valued 3 and 7. List.Contains scans linearly, so
            // the cost grows with the number of players times the number of ids.
            List<Player> players = GameDatabase.Players.FindAll(p => playerIds.Contains(RecordIdAndUriEscaper.Invoke(p)));
            this.PlayerList.ItemsSource = players;
            StatusText.Visibility = System.Windows.Visibility.Visible;
            StatusText.Text = ClubRecordMessageReader.Invoke(currentClub);
        }

        private void InitializePlayerColumns()
        {
            // Clearing first stops repeated calls from stacking duplicate columns.
            PlayerColumns.Columns.Clear();
            // A null list and an empty list both fall through to adding the defaults.
            if (PlayerListColumnsReader.Invoke(AppPaths.Configuration) != null && PlayerListColumnsReader.Invoke(AppPaths.Configuration).Count > 0)
            {
                AddPlayerColumns();
            }
            else
            {
                //Default columns
                PlayerListColumnsSetter.Invoke(AppPaths.Configuration, new List<string>());
                // PlayerListColumnsSetter has just been given a new empty list; each Add below writes to
                // whatever PlayerListColumnsReader returns at that moment, looked up again on every call.
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(6604));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(42846));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(3747));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(3752));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(6708));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(3655));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(3666));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(58807));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(10998));
                PlayerListColumnsReader.Invoke(AppPaths.Configuration).Add(StringTable.Get(10941));
                // StateHolderHundredSeven runs only after all ten entries are added and before the
                // columns are built from them.
                StateHolderHundredSeven.Invoke(AppPaths.Configuration);
                AddPlayerColumns();
            }
        }

        private void InitializeResultsListContextMenu()
        {
            // Dropping the old menu and creating a new one means each rebuild starts empty instead
            // of appending a second set of items.
            PlayerList.ContextMenu = null;
            PlayerList.ContextMenu = new ContextMenu();
            // FindResource throws if no resource with this key can be reached from the control, so
            // the style must already be defined when this runs.
            PlayerList.ContextMenu.Style = (Style)this.FindResource("ContectMenuStyle");
            /* Items within context menu of the player list.*/

            //"Copy name to clipboard"
            var miCopyName = new MenuItem();
            miCopyName.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(this.MenuCopyName_Click));
            miCopyName.Header = TextFormatter.Normalize("Copy name to clipboard\r\nCtrl+C");
            PlayerList.ContextMenu.Items.Add(miCopyName);
            PlayerList.ContextMenu.Items.Add(new Separator());

            //"Copy id to clipboard"
            var miCopyId = new MenuItem();
            miCopyId.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(this.MenuCopyID_Click));
            miCopyId.Header = TextFormatter.Normalize("Copy id to clipboard", "Can be used to filter first team players with Rone.");
            PlayerList.ContextMenu.Items.Add(miCopyId);
            PlayerList.ContextMenu.Items.Add(new Separator());

            //Create new history point
            var miNewHistoryPoint = new MenuItem();
            miNewHistoryPoint.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(this.MenuNewHistoryPoint_Click));
            miNewHistoryPoint.Header = TextFormatter.Normalize("Start profile tracking");
            PlayerList.ContextMenu.Items.Add(miNewHistoryPoint);
            PlayerList.ContextMenu.Items.Add(new Separator());

            //Create shortlist
            var miAddToNewShortlist = new MenuItem();
            miAddToNewShortlist.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(this.MenuAddToNewShortlist_Click));
            miAddToNewShortlist.Header = TextFormatter.Normalize("Add to a new shortlist");
            PlayerList.ContextMenu.Items.Add(miAddToNewShortlist);

            //Add to existing shortlist
            var miAddToExistingShortlist = new MenuItem();
            miAddToExistingShortlist.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(this.MenuAddToExistingShortlist_Click));
            miAddToExistingShortlist.Header = TextFormatter.Normalize("Add to an existing shortlist");
            PlayerList.ContextMenu.Items.Add(miAddToExistingShortlist);

            // The search-list submenu and the separator before it are added only when ShortlistsAndParsedPagesReader
            // returns a non-empty list.
            if (ShortlistsAndParsedPagesReader.Invoke(AppPaths.Configuration) != null && ShortlistsAndParsedPagesReader.Invoke(AppPaths.Configuration).Count > 0)
            {
                var miAddToSavedSearchlist = new MenuItem();
                miAddToSavedSearchlist.Header = TextFormatter.Normalize("Add to a search shortlist");
                PlayerList.ContextMenu.Items.Add(new Separator());
                foreach (var savedListName in ShortlistsAndParsedPagesReader.Invoke(AppPaths.Configuration))
                {
                    var shortlistName = PlayerShortlistControl.ReadShortlistName(savedListName);
                    // Entries whose name reads as empty are skipped; if every entry is skipped,
                    // the submenu is still added with no children.
                    if (shortlistName != "")
                    {
                        var miItem = new MenuItem();
                        miItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(this.MenuPlayerAddToShortList));
                        miItem.Header = TextFormatter.Normalize("Search list ") + StringTable.Get(16705) + shortlistName;
                        miItem.Tag = savedListName; // store key for later use
                        miAddToSavedSearchlist.Items.Add(miItem);
                    }
                }
                PlayerList.ContextMenu.Items.Add(miAddToSavedSearchlist);
            }

            // The result maps each destination name to a list of command strings; when it has no
            // entries, the whole command submenu and its separator are left out.
            var destinationTypePlayers = ActionManager.GetDestinationsList(DestinationType.Player);
            if (destinationTypePlayers.Count > 0)
            {
                var applyCommandMenuItem = new MenuItem();
                applyCommandMenuItem.Header = TextFormatter.Normalize("Apply command to player");
                foreach (var item in destinationTypePlayers.Keys)
                {
                    List<string> playerActionsList = null;
                    // The keys come from this same dictionary, so the lookup succeeds for every
                    // key as long as the dictionary is not changed during the loop.
                    if (destinationTypePlayers.TryGetValue(item, out playerActionsList))
                    {
                        var commandMenuItem = new MenuItem();
                        commandMenuItem.Header = item;
                        foreach (var command in playerActionsList)
                        {
                            var menuItemAction = new MenuItem();
                            menuItemAction.Header = TextFormatter.Normalize("Command ") + command;
                            // Builds two levels: a key "X" with commands ["a", "b"] gives a
                            // submenu X holding two items, each with the raw command text as its
                            // Tag and without the header prefix.
                            menuItemAction.Tag = command;
                            menuItemAction.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(this.MenuPlayerApplyCommand));
                            commandMenuItem.Items.Add(menuItemAction);
                        }
                        applyCommandMenuItem.Items.Add(commandMenuItem);
                    }
                }
                PlayerList.ContextMenu.Items.Add(new Separator());
                PlayerList.ContextMenu.Items.Add(applyCommandMenuItem);
            }
        }

        private void MenuCopyID_Click(object sender, RoutedEventArgs e)
        {
            //Copy selected items to Clipboard
            if (this.PlayerList.SelectedItems != null && this.PlayerList.SelectedItems.Count > 0)
            {
                var selectedItems = this.PlayerList.SelectedItems;
                // Ids are joined with single spaces in SelectedItems order, so selecting players
                // with ids 12 and then 40 copies "12 40"; the check above means an empty selection
                // copies nothing and leaves the clipboard untouched.
                var clipboardText = String.Join(" ", selectedItems.Cast<Person>().Select(c => RecordIdAndUriEscaper.Invoke(c).ToString()));
                ListViewHelpers.CopyToClipboard(clipboardText);
            }
        }

        private void MenuPlayerAddToShortList(object sender, RoutedEventArgs e)
        {
            // The routed args are passed on unchanged; their source is the clicked item, whose Tag
            // holds the saved list key set when the menu was built.
            ListViewHelpers.AddToShortList(this.PlayerList, e);
        }

        private void MenuAddToExistingShortlist_Click(object sender, RoutedEventArgs e)
        {
            // The helper receives the ListView itself, not a snapshot of its selection.
            ListViewHelpers.AddToExistingShortlist(this.PlayerList);
        }

        private void MenuAddToNewShortlist_Click(object sender, RoutedEventArgs e)
        {
            // As above, the ListView is passed whole, so whatever is selected at click time is
            // available to the helper.
            ListViewHelpers.AddToNewShortlist(this.PlayerList);
        }

        private void MenuPlayerApplyCommand(object sender, RoutedEventArgs e)
        {
            // As with the shortlist handler, the args carry the clicked item, whose Tag is the
            // command string.
            ListViewHelpers.ApplyCommand(this.PlayerList, e);
        }
    }
}
