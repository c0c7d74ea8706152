/*
 * The notifications page, first of the main window's notification tabs.
 */
namespace App2
{
    internal sealed partial class NotificationsWindow : PageBase
    {
        public NotificationsWindow()
        {
            InitializeComponent();
        }
    }
}
