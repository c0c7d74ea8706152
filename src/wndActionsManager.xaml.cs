/*
 * The actions manager window (ScreenId.wndActionsManager), which the main window's preset button
 * shows as a dialog (the main window registers its actions again on a true result). It lists the
 * action groups ActionManager keeps, by command.
 */
namespace FMRTE_GUI
{
    internal sealed partial class wndActionsManager : PopupWindow
    {
        public wndActionsManager()
        {
            InitializeComponent();
            presetsList.ItemsSource = FMRTE_Framework.ActionsCenter.ActionManager.AvailablePresets;
        }
    }
}
