/*
 * The player details page's start and its buttons: load finds the player by the Id in the tab's
 * Tag, fills the nation list and runs the fill pass (InitializeControls), whose last step shows or
 * hides the goalkeeping boxes and names the freeze button's next step; save writes the names, the
 * nation and the chosen city back. The preset buttons put every attribute box of the page at the
 * level the staff editor's same preset reads; plus and minus step them as its buttons do. Export copies the attribute boxes' values to
 * the clipboard, one tab between them, and import puts such a line back into them; the CSV
 * button writes the player's text report (SaveExporter) to the file chosen. The name
 * buttons open their box for editing; the city button takes the loaded city named in its box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FMRTE_Core.Managers;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class ComponentConnector : PageBase, System.Windows.Markup.IComponentConnector
    {
        private Player player;
        private City selectedCity;

        public override void load(uint ptr)
        {
            player = (Player)GameDatabase.Players.Find(p => p.Id == ptr) ?? GameDatabase.PlayerStaffLinks.Find(p => p.Id == ptr);
            if (player == null) return;
            comboBox01.ItemsSource = GameDatabase.Nations.OrderBy(n => n.name).ToList();
            comboBox01.DisplayMemberPath = "name";
            comboBox01.SelectedValuePath = "id";
            InitializeControls();
        }

        public override string save()
        {
            if (player == null) return "";
            if (textBox01.Text != player.FirstName) player.FirstName = textBox01.Text;
            if (textBox02.Text != player.SecondName) player.SecondName = textBox02.Text;
            if (textBox03.Text != player.CommonName) player.CommonName = textBox03.Text;
            if (comboBox01.SelectedItem is Nation nation) player.Nation = nation;
            if (selectedCity != FMRTE_Framework.Data.Data.City_Empty) player.City = selectedCity;
            return "";
        }

        private void CompleteInitialization()
        {
            ShowGoalkeeperBoxes(chkShowGKAttributes.IsChecked == true);
            btnFreeze.Content = TextFormatter.Normalize(MainWindow4.freezer.IsFrozen(player) ? "Unfreeze" : "Freeze");
        }

        // The attribute boxes: those bound to the player's technical, mental, physical and
        // goalkeeping attributes.
        private IEnumerable<TextBox> AttributeBoxes()
        {
            string[] groups = { "skillTextBox", "statTextBox", "brushTextBox", "knollTextBox", "attributeTextBox" };
            return typeof(ComponentConnector).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(TextBox) && groups.Any(g => f.Name.StartsWith(g)))
                .Select(f => (TextBox)f.GetValue(this));
        }

        private IEnumerable<TextBox> GoalkeeperBoxes()
        {
            return AttributeBoxes().Where(b => b.DataContext is GoalKeeperAttributes);
        }

        private void ShowGoalkeeperBoxes(bool show)
        {
            foreach (TextBox box in GoalkeeperBoxes()) box.Visibility = show ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        private void SetRatings(int preset) => ListViewHelpers.ApplyPreset(AttributeBoxes(), ListViewHelpers.PresetLevel(preset));

        private void btnPlayerVeryPoor_Click(object sender, RoutedEventArgs e) => SetRatings(0);
        private void btnPlayerPoor_Click(object sender, RoutedEventArgs e) => SetRatings(1);
        private void btnPlayerAverage_Click(object sender, RoutedEventArgs e) => SetRatings(2);
        private void btnPlayerPro_Click(object sender, RoutedEventArgs e) => SetRatings(3);
        private void btnPlayerInternational_Click(object sender, RoutedEventArgs e) => SetRatings(4);
        private void btnPlayerWorldClass_Click(object sender, RoutedEventArgs e) => SetRatings(5);
        private void btnPlayerLegend_Click(object sender, RoutedEventArgs e) => SetRatings(6);
        private void btnPlayerPlus_Click(object sender, RoutedEventArgs e) => ListViewHelpers.MoveValues(AttributeBoxes(), true);
        private void btnPlayerMinus_Click(object sender, RoutedEventArgs e) => ListViewHelpers.MoveValues(AttributeBoxes(), false);

        private void btnExport_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyValues(AttributeBoxes());

        private void btnImport_Click(object sender, RoutedEventArgs e) => ListViewHelpers.PasteValues(AttributeBoxes());

        private void btnCopyID_Click(object sender, RoutedEventArgs e) => Clipboard.SetText(player.ID.ToString());

        private void btnNewHistoryPoint_Click(object sender, RoutedEventArgs e) => FMRTE_Framework.FileIO.HistoryIO.writeHistoryPoint(player);

        private void btnFreeze_Click(object sender, RoutedEventArgs e)
        {
            if (LicenseManager.GetInstance().IsRestricted(false, false)) return;
            if (MainWindow4.freezer.IsFrozen(player)) MainWindow4.freezer.Unfreeze(player);
            else MainWindow4.freezer.Freeze(player);
            CompleteInitialization();
        }

        private void btnFavorites_Changed(object sender, RoutedEventArgs e)
        {
            FavoritesManager favoritesManager = FavoritesManagerAccess.GetFavoritesManager();
            if (chkFav.IsChecked == true)
                FavoriteAdder.AddFavorite(favoritesManager, player.ID, FavoriteType.PLAYER, player.Fullname);
            else
                SingletonThirtyTwo.RemoveFavorite(favoritesManager, player.ID, FavoriteType.PLAYER);
        }

        private void chkShowGKAttributes_Checked(object sender, RoutedEventArgs e) => ShowGoalkeeperBoxes(true);

        private void chkShowGKAttributes_Unchecked(object sender, RoutedEventArgs e) => ShowGoalkeeperBoxes(false);

        // The buttons that change the player's club-trained and nation-trained status, his UEFA
        // registration, his international retirement and his wonderkid potential: no record member
        // or other code holds that data, so they do nothing (see the README).
        private void btnMakeCountryGrown_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnMakeHomeGrown_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnRegUEFA_click(object sender, RoutedEventArgs e)
        {
        }

        private void btnRemIntWithdrawal_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnWonderKid_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnExportCSV_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            System.Exception error;
            if (player != null && dialog.ShowDialog() == true)
                player.ExportTextReport(dialog.FileName, out error);
        }

        private void btnChangeFirstName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.Edit(txbFirstName);
        private void btnChangeLastName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.Edit(txbLastName);
        private void btnChangeCommonName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.Edit(txbCommonName);

        /// <summary>
        /// Takes the loaded city whose name is in the box as the selected city.
        /// </summary>
        private void btnChangeCity_Click(object sender, RoutedEventArgs e)
        {
            City city = GameDatabase.Cities.Find(c => c.Name == txbCityOfBirth.Text);
            if (city != null) selectedCity = city;
        }

        private void FirstName_MouseEnter(object sender, MouseEventArgs e) => btnChangeFirstName.Visibility = System.Windows.Visibility.Visible;
        private void FirstName_MouseLeave(object sender, MouseEventArgs e) => btnChangeFirstName.Visibility = System.Windows.Visibility.Hidden;
        private void LastName_MouseEnter(object sender, MouseEventArgs e) => btnChangeLastName.Visibility = System.Windows.Visibility.Visible;
        private void LastName_MouseLeave(object sender, MouseEventArgs e) => btnChangeLastName.Visibility = System.Windows.Visibility.Hidden;
        private void CommonName_MouseEnter(object sender, MouseEventArgs e) => btnChangeCommonName.Visibility = System.Windows.Visibility.Visible;
        private void CommonName_MouseLeave(object sender, MouseEventArgs e) => btnChangeCommonName.Visibility = System.Windows.Visibility.Hidden;
        private void txtCityOfBirth_MouseEnter(object sender, MouseEventArgs e) => btnChangeCity.Visibility = System.Windows.Visibility.Visible;
        private void txtCityOfBirth_MouseLeave(object sender, MouseEventArgs e) => btnChangeCity.Visibility = System.Windows.Visibility.Hidden;

        // The number boxes take digits only; the signed ones a minus sign too.
        private void PositiveOnly_TextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !e.Text.All(char.IsDigit);
        }

        private void NumberTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !e.Text.All(c => char.IsDigit(c) || c == '-');
        }

        private void TextBoxColoured_LostFocus(object sender, RoutedEventArgs e) => RatingColours.Colour(sender);

        private void TextBoxColoured_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) => RatingColours.Colour(sender);
    }
}
