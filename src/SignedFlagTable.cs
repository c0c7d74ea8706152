/*
 * Holds three sbyte values from keys 35160 to 35168 that stay zero until LoadFlags runs, which
 * MixedValueTable.LoadAllSlots calls.
 */
using System.Windows;

namespace App2
{
    internal sealed class SignedFlagTable
    {
        internal static sbyte FlagA;
        internal static sbyte FlagB;
        internal static sbyte FlagC;
        internal static void LoadFlags()
        {
            FlagA = (sbyte)IntConstants.Get(35160);
            FlagB = (sbyte)IntConstants.Get(35164);
            FlagC = (sbyte)IntConstants.Get(35168);
        }
    }
}
