/*
 * User control that lists the clubs returned by ClubRecordLoadedClubs for a ClubRecord, grouped
 * and sorted by their Division property. A message from ClubRecordMessageReader sits above the list. ShowItem
 * fills both, and double-clicks on the list go to listItem_Click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace App2
{
    /// <summary>
    /// Interaction logic for GroupedListView.xaml
    /// </summary>
    internal sealed partial class GroupedListView : UserControl
    {
        ClubRecord _ClubChanger = null;

        public GroupedListView()
        {
            InitializeComponent();

            this.ItemsList.AddHandler(Control.MouseDoubleClickEvent, new RoutedEventHandler(listItem_Click));
        }

        internal void ShowItem(ClubRecord clubChanger)
        {
            _ClubChanger = clubChanger;
            // With a null record, the list and message keep their previous contents, although
            // _ClubChanger is still set to null.
            if (_ClubChanger != null)
            {
                System.Windows.Data.CollectionViewSource clubsByDivisions = new System.Windows.Data.CollectionViewSource();
                clubsByDivisions.Source = ClubRecordLoadedClubs.GetData(_ClubChanger);
                // Grouping and sorting both use Division, so the clubs of each division form one
                // contiguous group.
                clubsByDivisions.GroupDescriptions.Add(new PropertyGroupDescription("Division"));
                clubsByDivisions.SortDescriptions.Add(new System.ComponentModel.SortDescription("Division", (System.ComponentModel.ListSortDirection)IntConstants.Get(74008)));
                // The view is bound rather than the raw source, so that the grouping and sorting
                // take effect.
                ItemsList.ItemsSource = clubsByDivisions.View;

                SummaryText.Text = ClubRecordMessageReader.GetClubChoiceMessage(_ClubChanger);
            }
        }

        /// <summary>
        /// A double-click on a club opens it in the main window, the way a favourite club opens.
        /// </summary>
        private void listItem_Click(object sender, RoutedEventArgs e)
        {
            if (ItemsList.SelectedItem is FMRTE_Framework.GameObjects.Club club)
                MainWindow4.GetInstance().OpenRecord(club);
        }
    }
}
