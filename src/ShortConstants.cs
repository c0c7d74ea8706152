/*
 * Fills twenty-two static short fields from IntConstants.Get, once in the type initializer and
 * again whenever ReloadShortValues runs. Each explicit cast narrows the fetched value, so in an
 * unchecked context only its low sixteen bits survive. The initializer reads keys 0x7c80 to
 * 0x7cd4. The reload reads the block just below and overwrites every field, with no locking
 * between the two paths.
 */
namespace App2
{
    internal sealed class ShortConstants
    {
        /// <summary>
        /// These fields hold zero until the static constructor runs, and the runtime runs it before
        /// any of them is first read.
        /// </summary>
        internal static short ShortValue01;
        internal static short ShortValue02;
        internal static short ShortValue03;
        internal static short ShortValue04;
        internal static short ShortValue05;
        internal static short ShortValue06;
        internal static short ShortValue07;
        internal static short ShortValue08;
        internal static short ShortValue09;
        internal static short ShortValue10;
        internal static short ShortValue11;
        internal static short ShortValue12;
        internal static short ShortValue13;
        internal static short ShortValue14;
        internal static short ShortValue15;
        internal static short ShortValue16;
        internal static short ShortValue17;
        internal static short ShortValue18;
        internal static short ShortValue19;
        internal static short ShortValue20;
        internal static short ShortValue21;
        internal static short ShortValue22;

        // Methods
        static ShortConstants()
        {
            // Keys rise by four in field order, so ShortValue22 gets 0x7c80 + 4 × 21 = 0x7cd4, the
            // last of twenty-two keys.
            ShortValue01 = (short) IntConstants.Get(0x7c80);
            ShortValue02 = (short) IntConstants.Get(0x7c84);
            ShortValue03 = (short) IntConstants.Get(0x7c88);
            ShortValue04 = (short) IntConstants.Get(0x7c8c);
            ShortValue05 = (short) IntConstants.Get(0x7c90);
            ShortValue06 = (short) IntConstants.Get(0x7c94);
            ShortValue07 = (short) IntConstants.Get(0x7c98);
            ShortValue08 = (short) IntConstants.Get(0x7c9c);
            ShortValue09 = (short) IntConstants.Get(0x7ca0);
            ShortValue10 = (short) IntConstants.Get(0x7ca4);
            ShortValue11 = (short) IntConstants.Get(0x7ca8);
            ShortValue12 = (short) IntConstants.Get(0x7cac);
            ShortValue13 = (short) IntConstants.Get(0x7cb0);
            ShortValue14 = (short) IntConstants.Get(0x7cb4);
            ShortValue15 = (short) IntConstants.Get(0x7cb8);
            ShortValue16 = (short) IntConstants.Get(0x7cbc);
            ShortValue17 = (short) IntConstants.Get(0x7cc0);
            ShortValue18 = (short) IntConstants.Get(0x7cc4);
            ShortValue19 = (short) IntConstants.Get(0x7cc8);
            ShortValue20 = (short) IntConstants.Get(0x7ccc);
            ShortValue21 = (short) IntConstants.Get(0x7cd0);
            ShortValue22 = (short) IntConstants.Get(0x7cd4);
        }

        /// <summary>
        /// Calling this still makes the static constructor run first, because a class with an
        /// explicit static constructor is initialized before its first static method call.
        /// </summary>
        internal static void EmptyHook()
        {
        }

        /// <summary>
        /// The static constructor has always run before this body, so these values replace the
        /// initial ones. Its keys step by four from 0x7c28 to 0x7c7c, ending just before the
        /// initializer's first key.
        /// </summary>
        internal static void ReloadShortValues()
        {
            // Fields are not assigned in numeric order here: ShortValue02 takes the first key, and
            // ShortValue01 takes the twentieth, 0x7c28 + 4 × 19 = 0x7c74. A new field therefore
            // needs a key chosen in both methods.
            ShortValue02 = (short) IntConstants.Get(0x7c28);
            ShortValue13 = (short) IntConstants.Get(0x7c2c);
            ShortValue07 = (short) IntConstants.Get(0x7c30);
            ShortValue08 = (short) IntConstants.Get(0x7c34);
            ShortValue09 = (short) IntConstants.Get(0x7c38);
            ShortValue10 = (short) IntConstants.Get(0x7c3c);
            ShortValue11 = (short) IntConstants.Get(0x7c40);
            ShortValue21 = (short) IntConstants.Get(0x7c44);
            ShortValue04 = (short) IntConstants.Get(0x7c48);
            ShortValue05 = (short) IntConstants.Get(0x7c4c);
            ShortValue03 = (short) IntConstants.Get(0x7c50);
            ShortValue14 = (short) IntConstants.Get(0x7c54);
            ShortValue15 = (short) IntConstants.Get(0x7c58);
            ShortValue16 = (short) IntConstants.Get(0x7c5c);
            ShortValue17 = (short) IntConstants.Get(0x7c60);
            ShortValue18 = (short) IntConstants.Get(0x7c64);
            ShortValue19 = (short) IntConstants.Get(0x7c68);
            ShortValue20 = (short) IntConstants.Get(0x7c6c);
            ShortValue06 = (short) IntConstants.Get(0x7c70);
            ShortValue01 = (short) IntConstants.Get(0x7c74);
            ShortValue12 = (short) IntConstants.Get(0x7c78);
            ShortValue22 = (short) IntConstants.Get(0x7c7c);
        }
    }
}
