/*
 * The rating view the player pages put beside their rating boxes: it keeps one rating per
 * position and shows them one to a line, in the order the positions were first rated. The staff
 * bio page loads a player's copy into it, and binds its boxes to that copy (PageInformation).
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed class PlayerViewModel : UserControl
    {
        private readonly Dictionary<string, int> ratings = new Dictionary<string, int>();

        public PlayerStatic PageInformation { get; private set; }

        /// <summary>
        /// Takes the copy the boxes show; the second is the same player's copy as loaded.
        /// </summary>
        public void Load(PlayerStatic current, PlayerStatic loaded)
        {
            PageInformation = current;
        }

        public void setGeneralRating(EnumPlayerGeneralPositions position, int rating)
        {
            Show(position.ToString(), rating);
        }

        /// <summary>
        /// Shows a figure for a pitch position, as the scout report fills its two series.
        /// </summary>
        public void wipe(EnumPlayerPositions position, int value)
        {
            Show(position.ToString(), value);
        }

        private void Show(string position, int rating)
        {
            ratings[position] = rating;
            StringBuilder lines = new StringBuilder();
            foreach (KeyValuePair<string, int> entry in ratings)
            {
                lines.AppendLine(entry.Key + " " + entry.Value);
            }
            Content = new TextBlock { Text = lines.ToString() };
        }
    }
}
