/*
 * Shows the people tied to the retirement records that match the currently selected base object,
 * and gives them a sortable grid and a context menu. Load drives everything: it rebuilds the grid
 * columns and the context menu, scans the retirement records for matches, and binds the results to
 * PlayerList. Header clicks and most menu actions go to ListViewHelpers, which acts on PlayerList
 * and its current selection. The last clicked header and sort direction are kept in fields between
 * clicks.
 */
#pragma warning disable 1591

namespace App2 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.TextFormatting;
    
    
    internal sealed partial class PlayerListWindow2 : PageBase {
        /// <summary>
        /// Holds the people found by the most recent Load; it becomes the ListView's ItemsSource,
        /// so every menu action works on these Person objects.
        /// </summary>
        private System.Collections.Generic.List<FMRTE_Framework.GameObjects.Person> bsObjectList;
        /// <summary>
        /// Holds the previous header and direction between clicks; both are passed into the sort
        /// helper and overwritten through its out parameters.
        /// </summary>
        private System.Windows.Controls.GridViewColumnHeader lastHeaderClick = null;
        private System.ComponentModel.ListSortDirection lastDirection = System.ComponentModel.ListSortDirection.Ascending;
        
        public PlayerListWindow2() {
            this.InitializeComponent();
            // The grid starts with no columns; SetUpDetailedView adds them when Load runs.
            this.PlayerGridView.Columns.Clear();
        }
        
        /// <summary>
        /// Sorts the View whenever a GridViewColumnHeader is clicked.
        /// Detects its direction and sorts the corresponding ListView accordingly.
        /// </summary>
        /// <param name="sender">GridViewColumnHeader object</param>
        /// <param name="e">RoutedEventArgs object</param>
        private void GridViewColumnHeaderClickedHandler(object sender, System.Windows.RoutedEventArgs e) {
            // The current header and direction go in, and the helper's results are written
            // straight back into the same fields, ready for the next click.
            ListViewHelpers.ListView_GridViewColumnHeaderClicked(sender, e, lastHeaderClick, lastDirection, PlayerList, out lastHeaderClick, out lastDirection);
        }
        
        /// <summary>
        /// Sets up the detailed View for the ListView
        /// </summary>
        private void SetUpDetailedView() {
            // Clearing first means calling Load more than once rebuilds the five columns instead
            // of adding a second set.
            this.PlayerGridView.Columns.Clear();
            // The context menu is rebuilt together with the columns, so its team entries follow
            // the configuration as it is when Load runs.
            SetUpContextMenu();
            //ID Column
            System.Windows.Controls.GridViewColumn column1 = new System.Windows.Controls.GridViewColumn();
            column1.Header = TextFormatter.Normalize("id");
            column1.DisplayMemberBinding = new System.Windows.Data.Binding("ID_String");
            this.PlayerGridView.Columns.Add(column1);
            //Name Column
            column1 = new System.Windows.Controls.GridViewColumn();
            column1.Header = TextFormatter.Normalize("surname");
            column1.DisplayMemberBinding = new System.Windows.Data.Binding("Surname");
            this.PlayerGridView.Columns.Add(column1);
            //Nationality Column
            column1 = new System.Windows.Controls.GridViewColumn();
            column1.Header = TextFormatter.Normalize("nationality");
            column1.DisplayMemberBinding = new System.Windows.Data.Binding("Nationality");
            this.PlayerGridView.Columns.Add(column1);
            //Age Column
            column1 = new System.Windows.Controls.GridViewColumn();
            column1.Header = TextFormatter.Normalize("age");
            column1.DisplayMemberBinding = new System.Windows.Data.Binding("Age");
            this.PlayerGridView.Columns.Add(column1);
            //CA Column
            column1 = new System.Windows.Controls.GridViewColumn();
            column1.Header = TextFormatter.Normalize("ca");
            System.Windows.Data.Binding b = new System.Windows.Data.Binding("CA");
            // Always shows two decimals, with at least one digit before the point: 123.4 shows as
            // "123.40" and 5 as "5.00".
            b.StringFormat = "{0:##0.00}";
            column1.DisplayMemberBinding = b;
            this.PlayerGridView.Columns.Add(column1);
        }
        
        private void button1_Click(object sender, System.Windows.RoutedEventArgs e) {
        }
        
        public override void Load(uint val) {
            this.bsObjectList = PersonListHolder.Current;
            this.PlayerList.ItemsSource = NoItemsSource.Items;
            // A new list is built on every load, so people found by an earlier load are dropped.
            bsObjectList = new List<FMRTE_Framework.GameObjects.Person>();
            //First, set up the ListView accordingly
            SetUpDetailedView();
            //then add the items
            int maxIterations = 400;
            foreach (FMRTE_Framework.GameObjects.Retire tempR in GameDatabase.Retirements) {
                maxIterations++;
                // A retirement record is kept only when the object RetiredPersonReader returns for it is
                // a different base object from the current NoBaseObject value; that object is what
                // gets listed.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(RetiredPersonReader.Get(tempR), NoBaseObject.Value)) {
                    bsObjectList.Add(RetiredPersonReader.Get(tempR));
                }
                // The counter starts at 400 and goes up once per record, so at most 401 records
                // are checked: the 401st raises it to 801 and ends the loop after it has been
                // tested.
                if (maxIterations > 800) break;
            }
            // The list is bound only after it is full, because a List<T> does not notify WPF when
            // items are added to it later.
            PlayerList.ItemsSource = bsObjectList;
        }
        
        private void list1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
        }
        
        /// <summary>
        /// Fills the context menu for the list view
        /// </summary>
        private void SetUpContextMenu() {
            this.PlayerList.ContextMenu = NullContextMenu.Value;
            // Each call builds a new menu, so items from an earlier setup never pile up.
            // FindResource throws if the "contextMenuTheme" style cannot be found.
            this.PlayerList.ContextMenu = new System.Windows.Controls.ContextMenu();
            this.PlayerList.ContextMenu.Style = (Style)this.FindResource("contextMenuTheme");
            //1st section: Copy Name, Copy ID
            MenuItem mi = new MenuItem();
            mi.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyName_Click));
            mi.Header = TextFormatter.Normalize("CopyName");
            this.PlayerList.ContextMenu.Items.Add(mi);
            this.PlayerList.ContextMenu.Items.Add(new Separator());
            mi = new MenuItem();
            mi.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyID_Click));
            mi.Header = TextFormatter.Normalize("CopyID", "Id");
            this.PlayerList.ContextMenu.Items.Add(mi);
            this.PlayerList.ContextMenu.Items.Add(new Separator());
            //2nd section: Create new history
            mi = new MenuItem();
            mi.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuNewHistoryPoint_Click));
            mi.Header = TextFormatter.Normalize("newHP");
            this.PlayerList.ContextMenu.Items.Add(mi);
            this.PlayerList.ContextMenu.Items.Add(new Separator());
            //3rd section: Add To new/existing shortlist
            mi = new MenuItem();
            mi.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToNewShortlist_Click));
            mi.Header = TextFormatter.Normalize("AddToNewShortlist");
            this.PlayerList.ContextMenu.Items.Add(mi);
            mi = new MenuItem();
            mi.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToExistingShortlist_Click));
            mi.Header = TextFormatter.Normalize("AddToExistingShortlist");
            this.PlayerList.ContextMenu.Items.Add(mi);
            //Last section: Copy to team(s)
            if (ShortlistsAndParsedPagesReader.Get(AppPaths.Configuration) != null && ShortlistsAndParsedPagesReader.Get(AppPaths.Configuration).Count > 0) {
                mi = new MenuItem();
                mi.Header = TextFormatter.Normalize("CopyToTeams");
                this.PlayerList.ContextMenu.Items.Add(new Separator());
                foreach (string teamElement in ShortlistsAndParsedPagesReader.Get(AppPaths.Configuration)) {
                    string _key = teamElement;
                    string _childName = PlayerShortlistControl.ReadShortlistName(_key);
                    // Entries whose shortlist name comes back empty get no submenu item.
                    if (_childName != "") {
                        MenuItem childMenuItem = new MenuItem();
                        childMenuItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuPlayerAddToShortList));
                        childMenuItem.Header = StringJoiner.JoinThreeStrings(TextFormatter.Normalize("Copy2Team"), " ", _childName);
                        // The Tag keeps the configuration key, so the shared click handler can
                        // tell which team was chosen.
                        childMenuItem.Tag = _key;
                        mi.Items.Add(childMenuItem);
                    }
                }
                // The parent item is added even when no entry passed the name check, in which case
                // its submenu is empty.
                this.PlayerList.ContextMenu.Items.Add(mi);
            }
        }
        
        private void MenuPlayerAddToShortList(object sender, System.Windows.RoutedEventArgs e) {
            // The event args are passed along with the list, so the helper can reach the clicked
            // submenu item and the key in its Tag.
            string newList = ListViewHelpers.MenuPlayerAddToShortList(PlayerList, e);
        }
        
        private void MenuAddToExistingShortlist_Click(object sender, System.Windows.RoutedEventArgs e) {
            // The helper reads PlayerList itself, so it works on whatever is selected when the
            // menu is clicked.
            string result = ListViewHelpers.MenuAddToExistingSOrNegotList_Click(PlayerList);
        }
        
        private void MenuAddToNewShortlist_Click(object sender, System.Windows.RoutedEventArgs e) {
            string result = ListViewHelpers.MenuAddToNewSOrNegotList_Click(PlayerList);
        }
        
        private void MenuCopyID_Click(object sender, System.Windows.RoutedEventArgs e) {
            // Does nothing when nothing is selected, so the clipboard is left unchanged.
            if (PlayerList.SelectedItems != null && PlayerList.SelectedItems.Count > 0) {
                System.Collections.IList tmp = PlayerList.SelectedItems;
                IEnumerable<FMRTE_Framework.GameObjects.Person> _list = tmp.Cast<FMRTE_Framework.GameObjects.Person>();
                // The IDs are joined with semicolons and no trailing separator: people with IDs 12
                // and 345 give "12;345".
                string res = string.Join(";", _list.Select(x => x.ID.ToString()));
                ListViewHelpers.CopyToClipboard(res);
            }
        }
    }
}
