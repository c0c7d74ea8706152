/*
 * Exposes one unhappiness record in live memory as four read-write properties, each adding a fixed
 * UnhappinessOffsets offset to CurrentAddress, wrapping the result with FlagSetFactory and reading or
 * writing through MemoryAccess. Nothing is cached, so every access hits memory at the current
 * address.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    using System;

    internal sealed class PlayerUnhappiness : BaseObject
    {
        public PlayerUnhappiness(uint uid) : base(uid)
        {
        }

        public DateTime InitDate
        {
            // Date reads also pass a flag that is true when the IntConstants entry is nonzero,
            // while writes pass no such flag.
            get => MemoryAccess.ReadDateTime(FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue1), IntConstants.Get(47024) != 0);
            set => MemoryAccess.WriteDateTime(value, FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue1));
        }

        public DateTime EndDate
        {
            get => MemoryAccess.ReadDateTime(FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue2), IntConstants.Get(47028) != 0);
            set => MemoryAccess.WriteDateTime(value, FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue2));
        }

        public short Reason
        {
            // Reason stays a raw 16-bit code here.
            get => MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue3));
            set => MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue3));
        }

        public UnhappinessType Type
        {
            // Type is stored as one signed byte, so only UnhappinessType values within sbyte range
            // round-trip.
            get => (UnhappinessType) MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue4));
            set => MemoryAccess.WriteSByte((sbyte) value, FlagSetFactory.CreateFlagSetFromUInt(CurrentAddress + UnhappinessOffsets.ByteValue4));
        }

        // The unhappiness editor's names of the reason (its mission) and of the two dates.
        public short MissionID { get => Reason; set => Reason = value; }
        public DateTime StartTime => InitDate;
        public DateTime EndTime => EndDate;
    }
}
