/*
 * One notification: what a subscription reports when a watched club or person changes. The
 * notification centre keeps these in its list, saves that list as XML and shows each in the tray
 * balloon; a subscription's GetTarget makes one. The notification code reads and fills it; the
 * player and club list views show the players and clubs it tells of.
 */
namespace App2
{
    public class ClubRecord
    {
        /// <summary>
        /// The text the tray balloon shows.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Set once the user has seen it; the main window's counter counts those not seen.
        /// </summary>
        public bool Seen { get; set; }

        /// <summary>
        /// The IDs of the players the notification tells of, which the player list shows.
        /// </summary>
        public System.Collections.Generic.List<int> PlayerIds { get; set; } = new System.Collections.Generic.List<int>();

        /// <summary>
        /// The IDs of the clubs the notification tells of, which the club list shows by division.
        /// </summary>
        public System.Collections.Generic.List<int> ClubIds { get; set; } = new System.Collections.Generic.List<int>();
    }
}
