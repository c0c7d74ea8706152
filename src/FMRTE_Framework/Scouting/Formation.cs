/*
 * Holds a formation that is saved to and loaded from XML under a Tatic root: a name and an array
 * of positions. It also keeps a best team of player id and slot pairs, which is not saved. The
 * scoring methods turn each slot into a position by calling
 * MonitoringGame.Instance.calculatePosition with this formation, so BestTeam must be filled before
 * calculateTotal or GetPlayerRating can return a score.
 */
using FMRTE_Framework.GameObjects;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace FMRTE_Framework.Scouting
{
    [XmlRoot("Tatic")]
    public class Formation
    {
        string t1;
        /// <summary>
        /// Saved as the Positions element; it starts with eleven entries, but the setter accepts an
        /// array of any length.
        /// </summary>
        EnumPlayerPositions[] TaticsPositions = new EnumPlayerPositions[11];
        [XmlIgnore]
        List<KeyValuePair<uint, short>> BestTeamPositions = new List<KeyValuePair<uint, short>>();


        public Formation() { }

        [XmlElement("Name")]
        public string TaticName
        {
            set { t1 = value; }
            get { return t1; }
        }

        [XmlElement("Positions")]
        public EnumPlayerPositions[ ]FormationPositions
        {
            get { return TaticsPositions; }
            set { TaticsPositions = value; }
        }

        public EnumPlayerPositions GetPosition(int index)
        {
            // Throws IndexOutOfRangeException for an index outside the array.
            return TaticsPositions[index];
        }

        public List<short> GetFormationPositions()
        {
            List<short> positions = new List<short>();
            // Counts down, so the list holds 161, 160, …, 1, which is 161 values in descending
            // order.
            short value = 161;
            while (value > 0)
            {
                positions.Add(value);
                value = (short)(value - 1);
            }
            return positions;
        }

        [XmlIgnore]
        public List<KeyValuePair<uint, short>> BestTeam
        {
            set { BestTeamPositions = value; }
            get { return BestTeamPositions; }
        }

        public double calculateTotal(Dictionary<uint, List<PlayerPositionalRating>> PlayersRatings)
        {
            double SumOfMaximums = 0;
            int position = 0;
            foreach(KeyValuePair<uint, short> value in BestTeamPositions)
            {
                Player p = MonitoringGame.Instance.GetPlayer(value.Key);
                // Adds the player's rating whose position equals the position computed for that
                // player's slot.
                SumOfMaximums += PlayersRatings[value.Key].Find(rating => rating.EnumPlayerPositions == MonitoringGame.Instance.calculatePosition(this, value.Value)).Rating;
                position++;
            }
            // Always divides by 11, so eleven ratings summing to 165 give 15.
            return SumOfMaximums / 11;
        }

        public double GetPlayerRating(short index)
        {
            double rating = 0;
            foreach (KeyValuePair<uint, short> value in BestTeamPositions)
            {
                // If several pairs share the slot, the last match wins; with no match the result
                // stays 0.
                if (value.Value == index)
                {
                    Player p = MonitoringGame.Instance.GetPlayer(value.Key);
                    rating = p.GetPositionalRating(MonitoringGame.Instance.calculatePosition(this, value.Value)).Rating;
                }
            }
            return rating;
        }

        public void PrintTeam()
        {
            foreach(KeyValuePair<uint, short> element in BestTeamPositions)
            {
                Player p = MonitoringGame.Instance.GetPlayer(element.Key);
            }
        }
        public override string ToString()
        {
            // Returns null when no name has been set.
            return this.TaticName;
        }
    }
}
