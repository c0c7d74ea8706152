/*
 * The freezer window (ScreenId.wndFreezer), which the main window's freezer button shows as a
 * dialog.
 */
namespace FMRTE_GUI
{
    internal sealed partial class wndFreezer : PopupWindow
    {
        public wndFreezer()
        {
            InitializeComponent();
        }
    }
}
