/*
 * Code-behind for the player editor page. save copies the edited name, birth date and nation
 * fields back onto agent when the page is left, so agent must be set and both nation combos must
 * have a selection by then; initNationCombo fills those combos from GameDatabase.Nations. Dragging
 * a player list column reorders and saves the configured column list. Sorting replaces the list's
 * ItemsSource with an ordered query. BuildContextMenu rebuilds the list's menu from the current
 * shortlist configuration and the registered player commands, and its click handlers pass the list
 * and the click to ListViewHelpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FMRTE_Framework.ActionsCenter;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class PlayerEditorPage : PageBase
    {
        /// <summary>
        /// The person whose fields save overwrites; save reads it without a null check.
        /// </summary>
        private Agent agent;
        private uint currentUid;
        private GridViewColumnHeader gridViewPlayerColumnHeader;
        private readonly ObservableCollection<Player> Players = new ObservableCollection<Player>();
        private ListSortDirection sortDirection;

        #region Constructor
        /// <summary>
        /// Subscribing to the GridView's Columns collection lets a column drag in the header be
        /// mirrored into the saved column order.
        /// </summary>
        public PlayerEditorPage()
        {
            InitializeComponent();
            // Items must be empty before initNationCombo sets ItemsSource, because WPF throws when
            // ItemsSource is set while Items holds entries.
            NationComboBox.Items.Clear();
            PlayersGridView.Columns.CollectionChanged +=
                new System.Collections.Specialized.NotifyCollectionChangedEventHandler(PlayerColumns_CollectionChanged);
        }
        #endregion

        internal override int TrackId { get => 29; }

        #region Save player
        // This happens as navigation is happening to a new page
        public override string save()
        {
            // Each name is written only when it differs, so changing "smith" to
            // "Smith" stores the new name.
            log("In save for " + this);
            if (!FirstNameTextBox.Text.Equals(agent.first_name, StringComparison.Ordinal))
                agent.first_name = FirstNameTextBox.Text;
            if (!LastNameTextBox.Text.Equals(agent.last_name, StringComparison.Ordinal))
                agent.last_name = LastNameTextBox.Text;
            if (!CommonNameTextBox.Text.Equals(agent.common_name, StringComparison.Ordinal))
                agent.common_name = CommonNameTextBox.Text;
            DateTime parsedDate;
            // en-GB parsing puts the day first, so "03/04/1990" becomes 3 April 1990; text that
            // fails to parse leaves birth_date unchanged.
            if (DateTime.TryParse(BirthDateTextBox.Text, System.Globalization.CultureInfo.CreateSpecificCulture("en-GB"),
                System.Globalization.DateTimeStyles.None, out parsedDate)) agent.birth_date = parsedDate;
            // Both casts require a selected Nation; with no selection, reading id from the null
            // item throws a NullReferenceException.
            agent.nation = ((Nation)NationComboBox.SelectedItem).id;
            agent.second_nation = ((Nation)SecondNationComboBox.SelectedItem).id;

            return null;
        }
        #endregion

        /// <summary>
        /// Only Move is handled, so adding or removing columns never touches the configuration. A
        /// move from index 2 to 0 moves entry 2 of PlayerColumns to position 0, and the
        /// configuration is saved at once.
        /// </summary>
        private void PlayerColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Move)
            {
                // We moved an item
                ListViewHelpers.MoveListItem(AppPaths.Configuration.PlayerColumns, e.OldStartingIndex, e.NewStartingIndex);
                AppPaths.Configuration.Save();
            }
        }

        #region GUI events

        /// <summary>
        /// e.Handled is never set, so the wheel event still reaches the list and scrolling goes on
        /// as normal.
        /// </summary>
        private void listPlayers_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Do nothing
            return;
        }

        /// <summary>
        /// ItemsSource is cleared first because Items.Clear throws while an ItemsSource is in use.
        /// </summary>
        public void ClearPlayerList()
        {
            PlayersListView.ItemsSource = null;
            PlayersListView.Items.Clear();
        }

        /// <summary>
        /// Header "First" sorts by the first_name property, "Last" returns without sorting, and any
        /// other text is used as the property name. An empty name leaves the order unchanged, and a
        /// null header throws in Equals, which the catch reports.
        /// </summary>
        public void FilterListView(string sortHeader, System.ComponentModel.ListSortDirection dir, ListView lv)
        {
            try
            {
                if (sortHeader.Equals("First"))
                    sortHeader = "first_name";
                else if (sortHeader.Equals("Last"))
                    return;

                if (!string.IsNullOrEmpty(sortHeader))
                {
                    if (dir == ListSortDirection.Descending)
                        lv.ItemsSource = lv.ItemsSource.AsQueryable().OrderByDescending(sortHeader);
                    else
                        lv.ItemsSource = lv.ItemsSource.AsQueryable().OrderBy(sortHeader);
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user in a message box instead of propagating.
                MessageBoxResult result = MessageBox.Show(ex.Message + "Error: " + ex.Source);
            }
        }

        /// <summary>
        /// sender must be the ListView itself; unlike FilterListView, no header names are mapped,
        /// and errors are logged instead of shown.
        /// </summary>
        private void SortListView(string header, ListSortDirection direction, object sender)
        {
            try
            {
                ListView lv = (ListView)sender;
                if (direction == ListSortDirection.Ascending)
                    lv.ItemsSource = lv.ItemsSource.AsQueryable().OrderBy(header);
                else
                    lv.ItemsSource = lv.ItemsSource.AsQueryable().OrderByDescending(header);
            }
            catch (Exception ex)
            {
                MainWindow4.LogError(ex);
            }
        }

        /// <summary>
        /// The menu is rebuilt from scratch on each call, so it lists the shortlists and commands
        /// that exist at that moment.
        /// </summary>
        private void BuildContextMenu()
        {
            PlayersListView.ContextMenu = null;
            PlayersListView.ContextMenu = new ContextMenu();
            // FindResource throws if no ContextMenuStyle resource is reachable from this page.
            PlayersListView.ContextMenu.Style = (Style)FindResource("ContextMenuStyle");

            MenuItem menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyName_Click));
            menuItem.Header = TextFormatter.Normalize("CopyName");
            PlayersListView.ContextMenu.Items.Add(menuItem);
            PlayersListView.ContextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyID_Click));
            menuItem.Header = TextFormatter.Normalize("CopyId", "CopyIds");
            PlayersListView.ContextMenu.Items.Add(menuItem);
            PlayersListView.ContextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuNewHistoryPoint_Click));
            menuItem.Header = TextFormatter.Normalize("NewHistoryPoint");
            PlayersListView.ContextMenu.Items.Add(menuItem);
            PlayersListView.ContextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToNewShortlist_Click));
            menuItem.Header = TextFormatter.Normalize("AddToNewShortlist");
            PlayersListView.ContextMenu.Items.Add(menuItem);

            menuItem = new MenuItem();
            menuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToExistingShortlist_Click));
            menuItem.Header = TextFormatter.Normalize("AddToExistingShortlist");
            PlayersListView.ContextMenu.Items.Add(menuItem);

            // The per-shortlist submenu appears only when at least one shortlist ID is configured;
            // each entry's Tag carries its ID for the click handler.
            if (AppPaths.Configuration.Shortlists != null && AppPaths.Configuration.Shortlists.Count > 0)
            {
                menuItem = new MenuItem();
                menuItem.Header = TextFormatter.Normalize("AddToShortlist");
                PlayersListView.ContextMenu.Items.Add(new Separator());

                foreach (string shortlistId in AppPaths.Configuration.Shortlists)
                {
                    string shortlistName = PlayerShortlistControl.ReadShortlistName(shortlistId);
                    // Shortlists whose name reads back empty get no entry; if every name is empty,
                    // the separator and an empty submenu are still added.
                    if (shortlistName != "")
                    {
                        MenuItem shortlistItem = new MenuItem();
                        shortlistItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuPlayerAddToShortList));
                        shortlistItem.Header = TextFormatter.Normalize("AddTo") + " " + shortlistName;
                        shortlistItem.Tag = shortlistId;
                        menuItem.Items.Add(shortlistItem);
                    }
                }

                PlayersListView.ContextMenu.Items.Add(menuItem);
            }

            // Maps each command group name to its command names; groups become submenus under a
            // single Commands entry.
            Dictionary<string, List<string>> cmdDict = ActionManager.getCommandDict(DestinationType.PLAYER);

            if (cmdDict.Count > 0)
            {
                MenuItem commandsItem = new MenuItem();
                commandsItem.Header = TextFormatter.Normalize("Commands");

                foreach (string group in cmdDict.Keys)
                {
                    List<string> commands = null;
                    // The key comes from the same dictionary, so this lookup always succeeds.
                    if (cmdDict.TryGetValue(group, out commands))
                    {
                        MenuItem groupItem = new MenuItem();
                        groupItem.Header = group;

                        foreach (string command in commands)
                        {
                            MenuItem commandItem = new MenuItem();
                            // The Apply text and the command are joined with no space; the Tag
                            // keeps the bare command name.
                            commandItem.Header = TextFormatter.Normalize("Apply") + command;
                            commandItem.Tag = command;
                            commandItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuPlayerApplyCommand));
                            groupItem.Items.Add(commandItem);
                        }

                        commandsItem.Items.Add(groupItem);
                    }
                }

                PlayersListView.ContextMenu.Items.Add(new Separator());
                PlayersListView.ContextMenu.Items.Add(commandsItem);
            }
        }

        private void MenuStaffApplyCommand(object sender, RoutedEventArgs e)
        {
            string res = ListViewHelpers.ApplyStaffCommand(PlayersListView, e);
            return;
        }

        /// <summary>
        /// The event args are passed on so the helper can tell which command item was clicked.
        /// </summary>
        private void MenuPlayerApplyCommand(object sender, RoutedEventArgs e)
        {
            string res = ListViewHelpers.ApplyPlayerCommand(PlayersListView, e);
            return;
        }

        /// <summary>
        /// Passing the click lets the helper reach the clicked shortlist item and its Tag.
        /// </summary>
        private void MenuPlayerAddToShortList(object sender, RoutedEventArgs e)
        {
            string res = ListViewHelpers.AddToShortlist(PlayersListView, e);
            return;
        }

        /// <summary>
        /// No event args are passed here, unlike MenuPlayerAddToShortList, so no particular
        /// shortlist is named.
        /// </summary>
        private void MenuAddToExistingShortlist_Click(object sender, RoutedEventArgs e)
        {
            string res = ListViewHelpers.AddToShortlist(PlayersListView);
            return;
        }

        private void MenuAddToNewShortlist_Click(object sender, RoutedEventArgs e)
        {
            ListViewHelpers.AddToNewShortlist(PlayersListView);
        }

        private void MenuCopyID_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is copied when the selection is empty.
            if (PlayersListView.SelectedItems != null && PlayersListView.SelectedItems.Count > 0)
            {
                var selected = PlayersListView.SelectedItems;

                // Every selected item must be a Person; any other item throws an
                // InvalidCastException when the query runs.
                IEnumerable<Person> sitems = (from Person person
                                                  in selected
                                              select person);

                // IDs are joined with commas and no spaces, for example "12,57,103".
                string s = string.Join(",", (from Person person in sitems select person.id.ToString()));
                ListViewHelpers.CopyToClipboard(s);
            }
        }

        /// <summary>
        /// The labels, text box and button for a name share these handlers, so the change button
        /// shows while the pointer is over any of them; leaving one element hides it until the next
        /// element's MouseEnter shows it again.
        /// </summary>
        private void FirstName_MouseEnter(object sender, MouseEventArgs e)
        {
            ChangeFirstNameButton.Visibility = System.Windows.Visibility.Visible;
        }

        private void FirstName_MouseLeave(object sender, MouseEventArgs e)
        {
            ChangeFirstNameButton.Visibility = System.Windows.Visibility.Hidden;
        }

        private void LastName_MouseEnter(object sender, MouseEventArgs e)
        {
            ChangeLastNameButton.Visibility = System.Windows.Visibility.Visible;
        }

        private void LastName_MouseLeave(object sender, MouseEventArgs e)
        {
            ChangeLastNameButton.Visibility = System.Windows.Visibility.Hidden;
        }

        private void CommonName_MouseEnter(object sender, MouseEventArgs e)
        {
            ChangeCommonNameButton.Visibility = System.Windows.Visibility.Visible;
        }

        private void CommonName_MouseLeave(object sender, MouseEventArgs e)
        {
            ChangeCommonNameButton.Visibility = System.Windows.Visibility.Hidden;
        }
        #endregion GUI events

        /// <summary>
        /// Each combo gets its own list sorted by name. It shows the name and uses id as the
        /// selected value, while save reads id from SelectedItem.
        /// </summary>
        private void initNationCombo()
        {
            NationComboBox.ItemsSource = null;
            NationComboBox.Items.Clear();
            NationComboBox.ItemsSource = GameDatabase.Nations.OrderBy(o => o.name).ToList();

            SecondNationComboBox.ItemsSource = null;
            SecondNationComboBox.Items.Clear();
            SecondNationComboBox.ItemsSource = GameDatabase.Nations.OrderBy(o => o.name).ToList();

            NationComboBox.DisplayMemberPath = "name";
            NationComboBox.SelectedValuePath = "id";

            SecondNationComboBox.DisplayMemberPath = "name";
            SecondNationComboBox.SelectedValuePath = "id";
        }

        public delegate void VoidHandler();

        public delegate void KeyValueHandler(KeyValuePair<int, char> item);
    }
}
