/*
 * Seven byte slots are read once from the shared constant table, at keys 30136 to 30160 in steps
 * of 4, when the class is first used.
 */
using System.Security;
namespace App2
{
    internal sealed class PlaceholderSettings
    {
        internal static byte Slot01;
        internal static byte Slot02;
        internal static byte Slot03;
        internal static byte Slot04;
        internal static byte Slot05;
        internal static byte Slot06;
        internal static byte Slot07;
        public PlaceholderSettings()
        {
        }
        internal static void ResetSlots()
        {
        }
        /// <summary>
        /// Each slot is written only here within the class, so it keeps the value the table held at
        /// startup. The byte cast keeps only the low eight bits.
        /// </summary>
        static PlaceholderSettings()
        {
            PlaceholderSettings.Slot01 = (byte)IntConstants.Get(30136);
            PlaceholderSettings.Slot02 = (byte)IntConstants.Get(30140);
            PlaceholderSettings.Slot03 = (byte)IntConstants.Get(30144);
            PlaceholderSettings.Slot04 = (byte)IntConstants.Get(30148);
            PlaceholderSettings.Slot05 = (byte)IntConstants.Get(30152);
            PlaceholderSettings.Slot06 = (byte)IntConstants.Get(30156);
            PlaceholderSettings.Slot07 = (byte)IntConstants.Get(30160);
        }
    }
}
