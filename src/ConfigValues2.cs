/*
 * Keeps nine byte settings and three int settings as shared static fields read from IntConstants
 * by key. The initializers load one set of byte values, and LoadPrimaryValues and
 * LoadSecondaryValues each overwrite all nine with another set, so whichever runs last decides
 * what every reader sees.
 */
using System;

namespace App2
{
    internal sealed class ConfigValues2
    {
        /// <summary>
        /// In an unchecked context the cast keeps only the low eight bits of the Int32, so 300
        /// would become 44.
        /// </summary>
        internal static byte ByteValueFirst = (byte)IntConstants.Get(32588);
        internal static byte ByteValueSecond = (byte)IntConstants.Get(32592);
        internal static byte ByteValueThird = (byte)IntConstants.Get(32596);
        internal static byte ByteValueFourth = (byte)IntConstants.Get(32600);
        internal static byte ByteValueFifth = (byte)IntConstants.Get(32604);
        internal static byte ByteValueSixth = (byte)IntConstants.Get(32608);
        internal static byte ByteValueSeventh = (byte)IntConstants.Get(32612);
        internal static byte ByteValueEighth = (byte)IntConstants.Get(32616);
        internal static byte ByteValueNinth = (byte)IntConstants.Get(32620);
        /// <summary>
        /// The three Int32 values are set only here; neither load method changes them.
        /// </summary>
        internal static Int32 IntValueFirst = IntConstants.Get(32624);
        internal static Int32 IntValueSecond = IntConstants.Get(32628);
        internal static Int32 IntValueThird = IntConstants.Get(32632);

        internal static void WarmUp() { }

        internal static void Cleanup() { }

        /// <summary>
        /// Keys run in steps of 4 in field order, the same pattern as the initializers and
        /// LoadSecondaryValues.
        /// </summary>
        internal static void LoadPrimaryValues()
        {
            ByteValueFirst = (byte)IntConstants.Get(32516);
            ByteValueSecond = (byte)IntConstants.Get(32520);
            ByteValueThird = (byte)IntConstants.Get(32524);
            ByteValueFourth = (byte)IntConstants.Get(32528);
            ByteValueFifth = (byte)IntConstants.Get(32532);
            ByteValueSixth = (byte)IntConstants.Get(32536);
            ByteValueSeventh = (byte)IntConstants.Get(32540);
            ByteValueEighth = (byte)IntConstants.Get(32544);
            ByteValueNinth = (byte)IntConstants.Get(32548);
        }

        /// <summary>
        /// Replaces the same nine fields with the next block of keys and leaves the int fields as
        /// they are.
        /// </summary>
        internal static void LoadSecondaryValues()
        {
            ByteValueFirst = (byte)IntConstants.Get(32552);
            ByteValueSecond = (byte)IntConstants.Get(32556);
            ByteValueThird = (byte)IntConstants.Get(32560);
            ByteValueFourth = (byte)IntConstants.Get(32564);
            ByteValueFifth = (byte)IntConstants.Get(32568);
            ByteValueSixth = (byte)IntConstants.Get(32572);
            ByteValueSeventh = (byte)IntConstants.Get(32576);
            ByteValueEighth = (byte)IntConstants.Get(32580);
            ByteValueNinth = (byte)IntConstants.Get(32584);
        }
    }
}
