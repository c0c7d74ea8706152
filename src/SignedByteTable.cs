/*
 * Holds ten single-byte values read from the constant table at keys 34836 through 34872, spaced
 * four apart. They are filled only when LoadSignedSlots runs, which MixedValueTable.LoadAllSlots
 * calls as its first step.
 */
using System.Windows;

namespace App2
{
    internal sealed class SignedByteTable
    {
        /// <summary>
        /// These fields have no initializers, so all of them stay zero until LoadSignedSlots is
        /// called.
        /// </summary>
        internal static sbyte SbyteSlot01;
        internal static sbyte SbyteSlot02;
        internal static byte ByteSlot00;
        internal static sbyte SbyteSlot03;
        internal static sbyte SbyteSlot04;
        internal static sbyte SbyteSlot05;
        internal static sbyte SbyteSlot06;
        internal static sbyte SbyteSlot07;
        internal static sbyte SbyteSlot08;
        internal static sbyte SbyteSlot09;
        internal static void LoadSignedSlots()
        {
            ByteSlot00 = (byte)IntConstants.Get(34836);
            // In an unchecked context the cast keeps only the low eight bits, so a stored 200
            // reads back as -56.
            SbyteSlot01 = (sbyte)IntConstants.Get(34840);
            SbyteSlot02 = (sbyte)IntConstants.Get(34844);
            SbyteSlot03 = (sbyte)IntConstants.Get(34848);
            SbyteSlot04 = (sbyte)IntConstants.Get(34852);
            SbyteSlot05 = (sbyte)IntConstants.Get(34856);
            SbyteSlot06 = (sbyte)IntConstants.Get(34860);
            SbyteSlot07 = (sbyte)IntConstants.Get(34864);
            SbyteSlot08 = (sbyte)IntConstants.Get(34868);
            SbyteSlot09 = (sbyte)IntConstants.Get(34872);
        }
    }
}
