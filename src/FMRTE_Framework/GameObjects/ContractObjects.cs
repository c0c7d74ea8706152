/*
 * The records that the contract, clause, objective and training-position pages edit in the running
 * game's memory: a club's knowledge of a player with its current stance, the stance record, and a
 * player's training in a new position.
 * Each property reads or writes its value at the record's address plus a field offset from the
 * X_SF class of its kind.
 */
using System;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static class Knowledge_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint CurrentClubStance = 0x8;
        internal const uint ClubObjectiveValue = 0xC;
    }

    internal static class TrainingNewPosition_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Position = 0x8;
    }

    internal static class ClubStance_SF
    {
        internal const uint Name = 0x8;
        internal const uint CategoryId = 0xC;
    }

    /// <summary>
    /// What a club knows of a player: the stance it takes now and the value of its objective.
    /// </summary>
    internal sealed class Knowledge : BaseObject
    {
        public Knowledge(uint address) : base(address)
        {
        }

        public ClubStance CurrentClubStance
        {
            get { return new ClubStance(FMRTE.GetGame().ReadUInt(address + Knowledge_SF.CurrentClubStance)); }
            set { FMRTE.GetGame().WriteUInt(value.ID, address + Knowledge_SF.CurrentClubStance); }
        }

        public byte ClubObjectiveValue
        {
            get { return MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Knowledge_SF.ClubObjectiveValue)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Knowledge_SF.ClubObjectiveValue)); }
        }
    }

    /// <summary>
    /// A stance a club can take, known by its record's address; its text is its name.
    /// </summary>
    internal sealed class ClubStance
    {
        private readonly uint address;

        public ClubStance(uint address)
        {
            this.address = address;
        }

        /// <summary>
        /// The record's address, which NationLoader.Load takes back.
        /// </summary>
        public uint ID => address;

        public int CategoryId => FMRTE.GetGame().ReadInt(address + ClubStance_SF.CategoryId);

        public override string ToString() => RecordLink.Name(address + ClubStance_SF.Name);
    }

    /// <summary>
    /// A new position a player is being trained in.
    /// </summary>
    internal sealed class TrainingNewPosition : BaseObject
    {
        public TrainingNewPosition(uint address) : base(address)
        {
        }

        public EnumPlayerPositions Position
        {
            get { return (EnumPlayerPositions)MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + TrainingNewPosition_SF.Position)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + TrainingNewPosition_SF.Position)); }
        }
    }
}
