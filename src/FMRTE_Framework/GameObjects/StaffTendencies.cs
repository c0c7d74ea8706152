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
        public byte aggressive
        {
            get { return MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Aggressive)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Aggressive)); }
        }

        public byte defence
        {
            get { return MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Defence)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Defence)); }
        }

        public byte positioning
        {
            get { return MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Positioning)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Positioning)); }
        }

        public byte sharp
        {
            get { return MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Sharp)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Sharp)); }
        }

        /// <summary>
        /// The tendencies in the array's order; a list written back replaces them in place, one
        /// byte each from the first.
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
            set
            {
                uint array = FMRTE.GetGame().ReadUInt(address + Staff_SF.Tendencies);
                for (int i = 0; i < value.Count; i++)
                    MemoryAccess.WriteMemoryValue((byte)value[i], FlagSetFactory.CreateFlagSetFromUInt(array + (uint)i));
            }
        }
    }
}
