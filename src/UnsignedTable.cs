/*
 * Holds two bytes and four uints set once from keys 35172 to 35192 at type initialization, with no
 * reload method. An unchecked uint cast turns a stored -1 into 4294967295.
 */
using System.Windows;

namespace App2
{
    internal sealed class UnsignedTable
    {
        internal static byte ByteA = (byte)IntConstants.Get(35172);
        internal static byte ByteB = (byte)IntConstants.Get(35176);
        internal static uint UintA = (uint)IntConstants.Get(35180);
        internal static uint UintB = (uint)IntConstants.Get(35184);
        internal static uint UintC = (uint)IntConstants.Get(35188);
        internal static uint UintD = (uint)IntConstants.Get(35192);
    }
}
