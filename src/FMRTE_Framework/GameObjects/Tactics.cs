/*
 * The tactical preferences of a club or a nation in the running game's memory: how far the side
 * attacks, how deep it defends, how hard it presses and how fast it plays, one byte each. Each
 * member reads or writes at the record's address plus a field offset from TacticalAttributes_SF;
 * clubs and nations point to their record.
 */
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static class TacticalAttributes_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Attack = 0x08;
        internal const uint Defence = 0x09;
        internal const uint Pressing = 0x0A;
        internal const uint Tempo = 0x0B;
    }

    internal sealed class TacticalAttributes : BaseObject
    {
        public TacticalAttributes(uint address) : base(address) { }

        private byte Read(uint field) => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + field));

        private void Write(uint field, byte value) => MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + field));

        public byte Attack { get => Read(TacticalAttributes_SF.Attack); set => Write(TacticalAttributes_SF.Attack, value); }

        public byte Defence { get => Read(TacticalAttributes_SF.Defence); set => Write(TacticalAttributes_SF.Defence, value); }

        public byte Pressing { get => Read(TacticalAttributes_SF.Pressing); set => Write(TacticalAttributes_SF.Pressing, value); }

        public byte Tempo { get => Read(TacticalAttributes_SF.Tempo); set => Write(TacticalAttributes_SF.Tempo, value); }
    }
}
