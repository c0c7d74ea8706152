/*
 * Holds fourteen shorts, twenty-one bytes and a CategoryKind value, each first set from the
 * constant table when the type initializes. LoadAllSlots overwrites all of them except ModeValue
 * from a second key range. It also refills SignedByteTable and SignedFlagTable, so one call
 * reloads those tables and this one together. Readers before a reload see values from keys 35016
 * to 35156, and after it from keys 34876 to 35012.
 */
using System.Windows;

namespace App2
{
    internal sealed class MixedValueTable
    {
        /// <summary>
        /// Initializers run before the first access to any static field, so these values exist even
        /// if LoadAllSlots is never called. Keys climb by four in declaration order.
        /// </summary>
        internal static byte ByteSlot01 = (byte)IntConstants.Get(35016);
        internal static byte ByteSlot02 = (byte)IntConstants.Get(35020);
        internal static byte ByteSlot03 = (byte)IntConstants.Get(35024);
        internal static byte ByteSlot04 = (byte)IntConstants.Get(35028);
        internal static byte ByteSlot05 = (byte)IntConstants.Get(35032);
        /// <summary>
        /// Casting to short keeps the low sixteen bits in an unchecked context, so a stored 40000
        /// reads back as -25536.
        /// </summary>
        internal static short ShortSlot01 = (short)IntConstants.Get(35036);
        internal static short ShortSlot02 = (short)IntConstants.Get(35040);
        internal static short ShortSlot03 = (short)IntConstants.Get(35044);
        internal static short ShortSlot04 = (short)IntConstants.Get(35048);
        internal static short ShortSlot05 = (short)IntConstants.Get(35052);
        internal static short ShortSlot06 = (short)IntConstants.Get(35056);
        internal static short ShortSlot07 = (short)IntConstants.Get(35060);
        internal static short ShortSlot08 = (short)IntConstants.Get(35064);
        internal static short ShortSlot09 = (short)IntConstants.Get(35068);
        internal static short ShortSlot10 = (short)IntConstants.Get(35072);
        internal static short ShortSlot11 = (short)IntConstants.Get(35076);
        internal static short ShortSlot12 = (short)IntConstants.Get(35080);
        internal static short ShortSlot13 = (short)IntConstants.Get(35084);
        internal static short ShortSlot14 = (short)IntConstants.Get(35088);
        internal static byte ByteSlot06 = (byte)IntConstants.Get(35092);
        internal static byte ByteSlot07 = (byte)IntConstants.Get(35096);
        internal static byte ByteSlot08 = (byte)IntConstants.Get(35100);
        internal static byte ByteSlot09 = (byte)IntConstants.Get(35104);
        internal static byte ByteSlot10 = (byte)IntConstants.Get(35108);
        internal static byte ByteSlot11 = (byte)IntConstants.Get(35112);
        internal static byte ByteSlot12 = (byte)IntConstants.Get(35116);
        internal static byte ByteSlot13 = (byte)IntConstants.Get(35120);
        internal static byte ByteSlot14 = (byte)IntConstants.Get(35124);
        internal static byte ByteSlot15 = (byte)IntConstants.Get(35128);
        internal static byte ByteSlot16 = (byte)IntConstants.Get(35132);
        internal static byte ByteSlot17 = (byte)IntConstants.Get(35136);
        internal static byte ByteSlot18 = (byte)IntConstants.Get(35140);
        internal static byte ByteSlot19 = (byte)IntConstants.Get(35144);
        internal static byte ByteSlot20 = (byte)IntConstants.Get(35148);
        internal static byte ByteSlot21 = (byte)IntConstants.Get(35152);
        /// <summary>
        /// The value is cast straight to the enum, so a stored number with no named member is kept
        /// as it is. LoadAllSlots never rereads it, so it keeps its type-initialization value.
        /// </summary>
        internal static CategoryKind ModeValue = (CategoryKind)IntConstants.Get(35156);
        /// <summary>
        /// Each assignment replaces an initializer value with one from a different key. For
        /// example, ShortSlot03 starts from key 35044 and becomes the value at key 34876.
        /// </summary>
        internal static void LoadAllSlots()
        {
            // The other two tables are loaded first. Their fields stay zero until this method or
            // their own load method runs.
            SignedByteTable.LoadSignedSlots();
            SignedFlagTable.LoadFlags();
            // Keys here rise by four in statement order, not field order, and end at 35012, just
            // below the initializer range that starts at 35016.
            ShortSlot03 = (short)IntConstants.Get(34876);
            ByteSlot01 = (byte)IntConstants.Get(34880);
            ByteSlot02 = (byte)IntConstants.Get(34884);
            ByteSlot03 = (byte)IntConstants.Get(34888);
            ShortSlot13 = (short)IntConstants.Get(34892);
            ShortSlot14 = (short)IntConstants.Get(34896);
            ByteSlot15 = (byte)IntConstants.Get(34900);
            ByteSlot16 = (byte)IntConstants.Get(34904);
            ByteSlot20 = (byte)IntConstants.Get(34908);
            ByteSlot04 = (byte)IntConstants.Get(34912);
            ByteSlot05 = (byte)IntConstants.Get(34916);
            ShortSlot01 = (short)IntConstants.Get(34920);
            ShortSlot05 = (short)IntConstants.Get(34924);
            ShortSlot06 = (short)IntConstants.Get(34928);
            ByteSlot21 = (byte)IntConstants.Get(34932);
            ByteSlot06 = (byte)IntConstants.Get(34936);
            ByteSlot07 = (byte)IntConstants.Get(34940);
            ByteSlot08 = (byte)IntConstants.Get(34944);
            ByteSlot14 = (byte)IntConstants.Get(34948);
            ByteSlot09 = (byte)IntConstants.Get(34952);
            ShortSlot02 = (short)IntConstants.Get(34956);
            ByteSlot10 = (byte)IntConstants.Get(34960);
            ByteSlot11 = (byte)IntConstants.Get(34964);
            ByteSlot12 = (byte)IntConstants.Get(34968);
            ByteSlot13 = (byte)IntConstants.Get(34972);
            ByteSlot18 = (byte)IntConstants.Get(34976);
            ShortSlot04 = (short)IntConstants.Get(34980);
            ShortSlot10 = (short)IntConstants.Get(34984);
            ShortSlot07 = (short)IntConstants.Get(34988);
            ByteSlot19 = (byte)IntConstants.Get(34992);
            ShortSlot08 = (short)IntConstants.Get(34996);
            ShortSlot09 = (short)IntConstants.Get(35000);
            ShortSlot11 = (short)IntConstants.Get(35004);
            ShortSlot12 = (short)IntConstants.Get(35008);
            ByteSlot17 = (byte)IntConstants.Get(35012);
        }
    }
}
