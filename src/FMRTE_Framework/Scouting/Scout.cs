/*
 * Rates a player at the general pitch positions. Each general position covers one or more of the
 * player's pitch positions; the player's familiarity there is the best of his position ratings
 * (1 to 20) over those pitch positions. A rating scales the player's current ability and his
 * potential ability by that familiarity, so a player rated 20 at a position keeps his full
 * ability there and a player rated 10 keeps half. The list of general positions is built once and
 * shared by the rating pages.
 */
using System.Collections.Generic;
using App2;
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework.Scouting
{
    /// <summary>
    /// One general position and the pitch positions it covers.
    /// </summary>
    internal sealed partial class GeneralPosition
    {
        public GeneralPosition(EnumPlayerGeneralPositions positionType, params EnumPlayerPositions[] pitchPositions)
        {
            PositionType = positionType;
            PitchPositions = pitchPositions;
        }

        public EnumPlayerGeneralPositions PositionType { get; set; }

        public EnumPlayerPositions[] PitchPositions { get; set; }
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

        public static void initRandAttrIfNot()
        {
            if (GeneralPositions == null)
            {
                ResetCachedGeneralPositions();
            }
        }

        public static void ResetCachedGeneralPositions()
        {
            GeneralPositions = new List<GeneralPosition>
            {
                new GeneralPosition(EnumPlayerGeneralPositions.goalkeeper, EnumPlayerPositions.GK),
                new GeneralPosition(EnumPlayerGeneralPositions.centre_backs, EnumPlayerPositions.DC, EnumPlayerPositions.SW),
                new GeneralPosition(EnumPlayerGeneralPositions.left_fullback, EnumPlayerPositions.DL),
                new GeneralPosition(EnumPlayerGeneralPositions.right_fullback, EnumPlayerPositions.DR),
                new GeneralPosition(EnumPlayerGeneralPositions.wing_backs, EnumPlayerPositions.WBL, EnumPlayerPositions.WBR),
                new GeneralPosition(EnumPlayerGeneralPositions.defensive_midfielders, EnumPlayerPositions.DMC),
                new GeneralPosition(EnumPlayerGeneralPositions.central_midfielders, EnumPlayerPositions.MC),
                new GeneralPosition(EnumPlayerGeneralPositions.left_midfielders, EnumPlayerPositions.ML, EnumPlayerPositions.AML),
                new GeneralPosition(EnumPlayerGeneralPositions.right_midfielders, EnumPlayerPositions.MR, EnumPlayerPositions.AMR),
                new GeneralPosition(EnumPlayerGeneralPositions.attacking_midfielders, EnumPlayerPositions.AML, EnumPlayerPositions.AMC, EnumPlayerPositions.AMR),
                new GeneralPosition(EnumPlayerGeneralPositions.centre_attacking_midfielders, EnumPlayerPositions.AMC),
                new GeneralPosition(EnumPlayerGeneralPositions.strikers, EnumPlayerPositions.ST)
            };
        }

        /// <summary>
        /// The player's rating at the general position; a position not in the list rates 0.
        /// </summary>
        public static PlayerRating calculateRatings(ref PlayerStatic player, EnumPlayerGeneralPositions position)
        {
            initRandAttrIfNot();
            GeneralPosition general = GeneralPositions.Find(g => g.PositionType == position);
            int familiarity = 0;
            if (general != null)
            {
                foreach (EnumPlayerPositions pitchPosition in general.PitchPositions)
                {
                    familiarity = System.Math.Max(familiarity, Familiarity(player.Positions, pitchPosition));
                }
            }
            return new PlayerRating
            {
                Position = position,
                Rating = player.CurrentAbility * familiarity / 20,
                PotentialRating = player.PotentialAbility * familiarity / 20
            };
        }

        /// <summary>
        /// The player's figures at one pitch position: his current and his potential ability
        /// scaled by how familiar he is with the position, as calculateRatings scales them.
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
