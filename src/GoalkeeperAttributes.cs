/*
 * Holds a goalkeeper's eleven attribute values as plain settable properties with no checks or
 * logic.
 */
namespace App2
{
    internal sealed class GoalkeeperAttributes
    {
        /// <summary>
        /// Each value is an sbyte, so it ranges from -128 to 127 and no setter limits it further.
        /// </summary>
        public sbyte AerialAbility { get; set; }

        public sbyte CommandOfArea { get; set; }

        public sbyte Communication { get; set; }

        public sbyte Eccentricity { get; set; }

        public sbyte Handling { get; set; }

        public sbyte Kicking { get; set; }

        public sbyte OneOnOnes { get; set; }

        public sbyte Reflexes { get; set; }

        public sbyte RushingOut { get; set; }

        public sbyte TendencyToPunch { get; set; }

        public sbyte Throwing { get; set; }
    }
}
