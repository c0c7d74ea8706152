/*
 * Fills the nation picker with the game's nations sorted by name, and adds or removes the current
 * staff member from the favourites under the team bookmarks title as the toggle changes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using FMRTE_Framework.GameObjects;
using FMRTE_Core.Managers;

namespace App2
{
    internal sealed partial class ConnectedPage : PageBase, IComponentConnector
    {
        private void PopulateNations()
        {
            this.NationComboBox.ItemsSource = NoItemsSource.Items;
            this.NationComboBox.Items.Clear();
            // ToList takes a snapshot, so nations added to the database later appear only when
            // this method runs again.
            this.NationComboBox.ItemsSource = (from n in GameDatabase.Nations
                                               orderby n.name
                                               select n).ToList<Nation>();
            this.NationComboBox.DisplayMemberPath = "name";
            // SelectedValue then yields the chosen nation's id rather than the Nation object.
            this.NationComboBox.SelectedValuePath = "id";
        }

        internal override int TrackId
        {
            get
            {
                return IntConstants.Get(103187);
            }
        }

        private void btnFavorites_Changed(object sender, RoutedEventArgs e)
        {
            FavoritesManager favoritesManager = FavoritesManagerAccess.GetFavoritesManager();

            // Reading .Value requires the toggle never to be in the null (indeterminate) state.
            if (this.FavoritesToggle.IsChecked.Value)
            {
                // Adding also passes the staff member's category, while removal needs only the
                // item and title.
                FavoriteAdder.AddFavorite(favoritesManager, RecordIdAndUriEscaper.ToFavoriteItem(this.CurrentStaff), mgrTitles.favBookmarksTeam, FullNameReader.GetCategory(this.CurrentStaff));
            }
            else
            {
                SingletonThirtyTwo.RemoveFavorite(favoritesManager, RecordIdAndUriEscaper.ToFavoriteItem(this.CurrentStaff), mgrTitles.favBookmarksTeam);
            }
        }
    }
}
