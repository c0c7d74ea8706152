/*
 * Rates a player at the general positions. Each general position holds the attribute groups a
 * player copy has (PlayerStatic), which the general position page edits: each of its values is
 * how much that attribute counts at the position. A player's rating there is his attributes
 * averaged with those weights, on the attributes' own scale; his potential rating is that figure
 * scaled by his potential ability over his current ability. The list of general positions is
 * built once and shared by the rating pages: read back from the positions file beside the
 * program's settings, where the general position page's save keeps it, when that file is there.
 */
using System.Collections.Generic;
using System.IO;
using App2;
using FMRTE_Framework.GameObjects;
using Newtonsoft.Json;

namespace FMRTE_Framework.Scouting
{
    /// <summary>
    /// One general position.
    /// </summary>
    internal sealed partial class GeneralPosition
    {
        public GeneralPosition(EnumPlayerGeneralPositions positionType)
        {
            PositionType = positionType;
        }

        public EnumPlayerGeneralPositions PositionType { get; set; }
    }

    /// <summary>
    /// A player's rating at one general position: from his current and from his potential ability.
    /// </summary>
    internal sealed class PlayerRating
    {
        public FMRTE_Framework.GameObjects.Player Player { get; set; }

        public EnumPlayerGeneralPositions Position { get; set; }

        public int Rating { get; set; }

        public int PotentialRating { get; set; }
    }

    internal static class Scout
    {
        /// <summary>
        /// The shared general positions; null until initRandAttrIfNot or ResetCachedGeneralPositions builds them.
        /// </summary>
        public static List<GeneralPosition> GeneralPositions;

        /// <summary>
        /// The file the edited positions are kept in, in the JSON form of the general position
        /// page's import and export, beside the program's settings file.
        /// </summary>
        internal static string PositionsFilePath => Path.Combine(Path.GetDirectoryName(AppPaths.SettingsFilePath), "GeneralPositions.json");

        public static void initRandAttrIfNot()
        {
            if (GeneralPositions == null)
            {
                if (File.Exists(PositionsFilePath))
                    GeneralPositions = JsonConvert.DeserializeObject<List<GeneralPosition>>(File.ReadAllText(PositionsFilePath));
                else
                    ResetCachedGeneralPositions();
            }
        }

        public static void ResetCachedGeneralPositions()
        {
            GeneralPositions = new List<GeneralPosition>
            {
                new GeneralPosition(EnumPlayerGeneralPositions.goalkeeper),
                new GeneralPosition(EnumPlayerGeneralPositions.centre_backs),
                new GeneralPosition(EnumPlayerGeneralPositions.left_fullback),
                new GeneralPosition(EnumPlayerGeneralPositions.right_fullback),
                new GeneralPosition(EnumPlayerGeneralPositions.wing_backs),
                new GeneralPosition(EnumPlayerGeneralPositions.defensive_midfielders),
                new GeneralPosition(EnumPlayerGeneralPositions.central_midfielders),
                new GeneralPosition(EnumPlayerGeneralPositions.left_midfielders),
                new GeneralPosition(EnumPlayerGeneralPositions.right_midfielders),
                new GeneralPosition(EnumPlayerGeneralPositions.attacking_midfielders),
                new GeneralPosition(EnumPlayerGeneralPositions.centre_attacking_midfielders),
                new GeneralPosition(EnumPlayerGeneralPositions.strikers)
            };
        }

        /// <summary>
        /// The player's rating at the general position: his attributes weighted by the position's
        /// (none weighted, or a position not in the list, rates 0).
        /// </summary>
        public static PlayerRating calculateRatings(ref PlayerStatic player, EnumPlayerGeneralPositions position)
        {
            initRandAttrIfNot();
            GeneralPosition general = GeneralPositions.Find(g => g.PositionType == position);
            int total = 0, weights = 0;
            if (general != null)
            {
                Weigh(player.TechnicalAttributes, general.TechnicalAttributes, ref total, ref weights);
                Weigh(player.MentalAttributes, general.MentalAttributes, ref total, ref weights);
                Weigh(player.PhysicalAttributes, general.PhysicalAttributes, ref total, ref weights);
                Weigh(player.PersonalityAttributes, general.PersonalityAttributes, ref total, ref weights);
                Weigh(player.HiddenAttributes, general.HiddenAttributes, ref total, ref weights);
                Weigh(player.GoalKeeperAttributes, general.GoalKeeperAttributes, ref total, ref weights);
            }
            int rating = weights > 0 ? total / weights : 0;
            return new PlayerRating
            {
                Position = position,
                Rating = rating,
                PotentialRating = player.CurrentAbility > 0 ? rating * player.PotentialAbility / player.CurrentAbility : rating
            };
        }

        /// <summary>
        /// Adds each of the player's attributes in one group times the position's weight for it.
        /// </summary>
        private static void Weigh(object attributes, object positionWeights, ref int total, ref int weights)
        {
            foreach (System.Reflection.PropertyInfo attribute in positionWeights.GetType().GetProperties())
            {
                int weight = (sbyte)attribute.GetValue(positionWeights);
                total += weight * (sbyte)attribute.GetValue(attributes);
                weights += weight;
            }
        }

        /// <summary>
        /// The player's figures at one pitch position: his current and his potential ability
        /// scaled by how familiar he is with the position (1 to 20).
        /// </summary>
        public static PlayerPositionalRating GetSquadOfferByPosition(ref PlayerStatic player, EnumPlayerPositions position)
        {
            int familiarity = Familiarity(player.Positions, position);
            return new PlayerPositionalRating
            {
                EnumPlayerPositions = position,
                SquadOffer = player.CurrentAbility * familiarity / 20,
                PersonalNotes = player.PotentialAbility * familiarity / 20
            };
        }

        private static int Familiarity(PlayerPositions positions, EnumPlayerPositions pitchPosition)
        {
            switch (pitchPosition)
            {
                case EnumPlayerPositions.GK: return positions.GK;
                case EnumPlayerPositions.SW: return positions.SW;
                case EnumPlayerPositions.DL: return positions.DL;
                case EnumPlayerPositions.DC: return positions.DC;
                case EnumPlayerPositions.DR: return positions.DR;
                case EnumPlayerPositions.DMC: return positions.DMC;
                case EnumPlayerPositions.WBL: return positions.WBL;
                case EnumPlayerPositions.WBR: return positions.WBR;
                case EnumPlayerPositions.ML: return positions.ML;
                case EnumPlayerPositions.MC: return positions.MC;
                case EnumPlayerPositions.MR: return positions.MR;
                case EnumPlayerPositions.AML: return positions.AML;
                case EnumPlayerPositions.AMC: return positions.AMC;
                case EnumPlayerPositions.AMR: return positions.AMR;
                case EnumPlayerPositions.ST: return positions.ST;
                default: return 0;
            }
        }
    }
}
