/*
 * A bonus in a contract in the running game's memory: its kind, one byte, and its amount, a
 * float. Each property reads or writes at the record's address plus a field offset from Bonus_SF.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static class Bonus_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint BonusType = 0x08;
        internal const uint Value = 0x0C;
    }

    internal enum BonusType : byte
    {
        HP,
        SP,
        ATK,
        DEF,
        INT,
        LCK
    }

    internal sealed class Bonus : BaseObject
    {
        public Bonus(uint address) : base(address)
        {
        }

        public BonusType BonusType
        {
            get { return (BonusType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Bonus_SF.BonusType)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Bonus_SF.BonusType)); }
        }

        public float Value
        {
            get { return MemoryAccess.ReadFloat(FlagSetFactory.CreateFlagSetFromUInt(address + Bonus_SF.Value)); }
            set { MemoryAccess.WriteFloat(value, FlagSetFactory.CreateFlagSetFromUInt(address + Bonus_SF.Value)); }
        }
    }
}
