/*
 * Holds five hidden player attribute values as settable sbyte properties, each -128 to 127,
 * unchecked.
 */
namespace App2
{
    internal sealed class HiddenAttributes2
    {
        public sbyte Consistency { get; set; }

        public sbyte Dirtiness { get; set; }

        public sbyte ImportantMatches { get; set; }

        public sbyte InjuryProness { get; set; }

        public sbyte Versatility { get; set; }
    }
}
