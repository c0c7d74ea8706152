/*
 * The notifications page, first of the main window's notification tabs: the notification
 * centre's list, and the players and clubs (by division) that the chosen notification tells of.
 */
using System.Windows.Controls;

namespace App2
{
    internal sealed partial class NotificationsWindow : PageBase
    {
        public NotificationsWindow()
        {
            InitializeComponent();
            NotificationList.ItemsSource = NotificationCenter.GetInstance().Notifications;
        }

        private void NotificationList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClubRecord notification = NotificationList.SelectedItem as ClubRecord;
            NotificationPlayers.ShowPlayer(notification);
            NotificationClubs.ShowItem(notification);
        }
    }
}
