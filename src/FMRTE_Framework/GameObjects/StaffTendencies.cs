/*
 * A staff member's four tactical ratings (aggressive, defence, positioning, sharp), one byte each
 * in the staff record, and his tendencies: a pointer to an array of tendency bytes with the count
 * beside it. The offsets are in Staff_SF.
 */
using System.Collections.Generic;
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Staff_SF
    {
        internal const uint Aggressive = 0x140;
        internal const uint Defence = 0x141;
        internal const uint Positioning = 0x142;
        internal const uint Sharp = 0x143;
        internal const uint Tendencies = 0x144;
        internal const uint TendencyCount = 0x148;
    }

    internal partial class Staff
    {
        public byte aggressive => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Aggressive));
        public byte defence => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Defence));
        public byte positioning => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Positioning));
        public byte sharp => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Sharp));

        /// <summary>
        /// The tendencies in the array's order.
        /// </summary>
        public List<Tendency> tendencies
        {
            get
            {
                uint array = FMRTE.GetGame().ReadUInt(address + Staff_SF.Tendencies);
                int count = FMRTE.GetGame().ReadInt(address + Staff_SF.TendencyCount);
                List<Tendency> list = new List<Tendency>();
                for (int i = 0; i < count; i++)
                    list.Add((Tendency)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(array + (uint)i)));
                return list;
            }
        }
    }
}
