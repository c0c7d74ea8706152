/*
 * The freezer window (ScreenId.wndFreezer), which the main window's freezer button shows as a
 * dialog: it lists the staff frozen in MainWindow4.freezer and unfreezes the selected one.
 */
using System.Linq;
using FMRTE_Framework.GameObjects;

namespace FMRTE_GUI
{
    internal sealed partial class wndFreezer : PopupWindow
    {
        public wndFreezer()
        {
            InitializeComponent();
            frozenList.ItemsSource = App2.MainWindow4.freezer.Frozen.Select(address => new Staff(address)).ToList();
        }

        private void btnUnfreeze_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (frozenList.SelectedItem is Staff staff)
            {
                App2.MainWindow4.freezer.Unfreeze(staff);
                frozenList.ItemsSource = App2.MainWindow4.freezer.Frozen.Select(address => new Staff(address)).ToList();
            }
        }
    }
}
