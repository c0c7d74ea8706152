/*
 * Plain copies of a player's position ratings and technical ratings, as PlayerStatic keeps them
 * beside the mental, physical, hidden, goalkeeper and personality copies: settable sbyte
 * properties, -128 to 127, unchecked.
 */
namespace App2
{
    /// <summary>
    /// The fifteen positions match, by name and order, the Positions fields that BestPositionRating
    /// scans; a new instance reads 0 in each until it is set.
    /// </summary>
    internal sealed class PlayerPositions
    {
        /// <summary>
        /// GK comes first and ST last, as in the rating array BestPositionRating builds from a
        /// Positions group.
        /// </summary>
        public sbyte GK { get; set; }

        public sbyte SW { get; set; }

        public sbyte DL { get; set; }

        public sbyte DC { get; set; }

        public sbyte DR { get; set; }

        public sbyte DMC { get; set; }

        public sbyte WBL { get; set; }

        public sbyte WBR { get; set; }

        public sbyte ML { get; set; }

        public sbyte MC { get; set; }

        public sbyte MR { get; set; }

        public sbyte AML { get; set; }

        public sbyte AMC { get; set; }

        public sbyte AMR { get; set; }

        public sbyte ST { get; set; }
    }
    /// <summary>
    /// Holds fourteen technical skills, each stored on its own, so setting one never changes
    /// another; a new instance reads 0 in all of them until each is set.
    /// </summary>
    internal sealed class TechnicalRatings
    {
        public sbyte Corners { get; set; }

        public sbyte Crossing { get; set; }

        public sbyte Dribbling { get; set; }

        public sbyte Finishing { get; set; }

        public sbyte FirstTouch { get; set; }

        public sbyte Freekicks { get; set; }

        public sbyte Heading { get; set; }

        public sbyte LongShots { get; set; }

        public sbyte LongThrows { get; set; }

        public sbyte Marking { get; set; }

        public sbyte Passing { get; set; }

        public sbyte PenaltyTaking { get; set; }

        public sbyte Tackling { get; set; }

        public sbyte Technique { get; set; }
    }
}
