/*
 * Eight byte and thirteen short settings take their startup values from field initializers that
 * read the shared constant table, and a category value is read in the static constructor.
 * LoadPrimary and LoadSecondary each overwrite all twenty-one numeric fields from their own block
 * of keys and leave Category as it was read at startup. The field initializers run before the
 * static constructor body, and both run before either load method can execute.
 */
using System.Security;
namespace App2
{
    internal sealed class NumericSettings
    {
        /// <summary>
        /// Keys rise by 4 per field in declaration order, from 30048 for ByteValue01 to 30128 for
        /// ShortValue13. A byte cast keeps the low eight bits, so a stored 300 would read as 44.
        /// </summary>
        internal static byte ByteValue01 = (byte)IntConstants.Get(30048);
        internal static byte ByteValue02 = (byte)IntConstants.Get(30052);
        internal static byte ByteValue03 = (byte)IntConstants.Get(30056);
        internal static byte ByteValue04 = (byte)IntConstants.Get(30060);
        internal static byte ByteValue05 = (byte)IntConstants.Get(30064);
        internal static byte ByteValue06 = (byte)IntConstants.Get(30068);
        internal static byte ByteValue07 = (byte)IntConstants.Get(30072);
        internal static byte ByteValue08 = (byte)IntConstants.Get(30076);
        /// <summary>
        /// The short cast keeps the low sixteen bits in an unchecked context, so 70000 becomes 4464
        /// and 40000 becomes -25536.
        /// </summary>
        internal static short ShortValue01 = (short)IntConstants.Get(30080);
        internal static short ShortValue02 = (short)IntConstants.Get(30084);
        internal static short ShortValue03 = (short)IntConstants.Get(30088);
        internal static short ShortValue04 = (short)IntConstants.Get(30092);
        internal static short ShortValue05 = (short)IntConstants.Get(30096);
        internal static short ShortValue06 = (short)IntConstants.Get(30100);
        internal static short ShortValue07 = (short)IntConstants.Get(30104);
        internal static short ShortValue08 = (short)IntConstants.Get(30108);
        internal static short ShortValue09 = (short)IntConstants.Get(30112);
        internal static short ShortValue10 = (short)IntConstants.Get(30116);
        internal static short ShortValue11 = (short)IntConstants.Get(30120);
        internal static short ShortValue12 = (short)IntConstants.Get(30124);
        internal static short ShortValue13 = (short)IntConstants.Get(30128);
        /// <summary>
        /// Assigned only in the static constructor. The explicit enum conversion does no range
        /// check, so any int from the table becomes a CategoryKind even when no named member
        /// matches it.
        /// </summary>
        internal static CategoryKind Category;
        public NumericSettings()
        {
        }
        /// <summary>
        /// Keys run from 29880 to 29960 in steps of 4, but the fields are written in a mixed order,
        /// so the key for a field must be read from its own line; for example ShortValue10 takes
        /// 29888, the third key.
        /// </summary>
        internal static void LoadPrimary()
        {
            NumericSettings.ByteValue01 = (byte)IntConstants.Get(29880);
            NumericSettings.ByteValue02 = (byte)IntConstants.Get(29884);
            NumericSettings.ShortValue10 = (short)IntConstants.Get(29888);
            NumericSettings.ShortValue11 = (short)IntConstants.Get(29892);
            NumericSettings.ByteValue03 = (byte)IntConstants.Get(29896);
            NumericSettings.ByteValue04 = (byte)IntConstants.Get(29900);
            NumericSettings.ShortValue09 = (short)IntConstants.Get(29904);
            NumericSettings.ByteValue05 = (byte)IntConstants.Get(29908);
            NumericSettings.ShortValue03 = (short)IntConstants.Get(29912);
            NumericSettings.ByteValue06 = (byte)IntConstants.Get(29916);
            NumericSettings.ByteValue07 = (byte)IntConstants.Get(29920);
            NumericSettings.ByteValue08 = (byte)IntConstants.Get(29924);
            NumericSettings.ShortValue05 = (short)IntConstants.Get(29928);
            NumericSettings.ShortValue12 = (short)IntConstants.Get(29932);
            NumericSettings.ShortValue01 = (short)IntConstants.Get(29936);
            NumericSettings.ShortValue13 = (short)IntConstants.Get(29940);
            NumericSettings.ShortValue02 = (short)IntConstants.Get(29944);
            NumericSettings.ShortValue04 = (short)IntConstants.Get(29948);
            NumericSettings.ShortValue07 = (short)IntConstants.Get(29952);
            NumericSettings.ShortValue08 = (short)IntConstants.Get(29956);
            NumericSettings.ShortValue06 = (short)IntConstants.Get(29960);
        }
        /// <summary>
        /// Covers the same fields as LoadPrimary with keys 29964 to 30044, but in a different
        /// order. For example, ShortValue12 is written third here with key 29972 but fourteenth in
        /// LoadPrimary with 29932, so entries cannot be matched between the two blocks by position.
        /// </summary>
        internal static void LoadSecondary()
        {
            NumericSettings.ByteValue01 = (byte)IntConstants.Get(29964);
            NumericSettings.ByteValue02 = (byte)IntConstants.Get(29968);
            NumericSettings.ShortValue12 = (short)IntConstants.Get(29972);
            NumericSettings.ShortValue10 = (short)IntConstants.Get(29976);
            NumericSettings.ShortValue11 = (short)IntConstants.Get(29980);
            NumericSettings.ByteValue03 = (byte)IntConstants.Get(29984);
            NumericSettings.ByteValue04 = (byte)IntConstants.Get(29988);
            NumericSettings.ShortValue09 = (short)IntConstants.Get(29992);
            NumericSettings.ByteValue05 = (byte)IntConstants.Get(29996);
            NumericSettings.ShortValue03 = (short)IntConstants.Get(30000);
            NumericSettings.ByteValue06 = (byte)IntConstants.Get(30004);
            NumericSettings.ByteValue07 = (byte)IntConstants.Get(30008);
            NumericSettings.ByteValue08 = (byte)IntConstants.Get(30012);
            NumericSettings.ShortValue05 = (short)IntConstants.Get(30016);
            NumericSettings.ShortValue01 = (short)IntConstants.Get(30020);
            NumericSettings.ShortValue13 = (short)IntConstants.Get(30024);
            NumericSettings.ShortValue02 = (short)IntConstants.Get(30028);
            NumericSettings.ShortValue04 = (short)IntConstants.Get(30032);
            NumericSettings.ShortValue07 = (short)IntConstants.Get(30036);
            NumericSettings.ShortValue08 = (short)IntConstants.Get(30040);
            NumericSettings.ShortValue06 = (short)IntConstants.Get(30044);
        }
        static NumericSettings()
        {
            NumericSettings.Category = (CategoryKind)IntConstants.Get(30132);
        }
    }
}
