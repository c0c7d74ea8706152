/*
 * The actions manager window (ScreenId.wndActionsManager), which the main window's preset button
 * shows as a dialog; a true result makes the window register its actions again.
 */
namespace FMRTE_GUI
{
    internal sealed partial class wndActionsManager : PopupWindow
    {
        public wndActionsManager()
        {
            InitializeComponent();
        }
    }
}
