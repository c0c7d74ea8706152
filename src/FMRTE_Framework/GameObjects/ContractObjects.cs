/*
 * The records that the contract, clause, objective and training-position pages edit in the running
 * game's memory: a contract's clauses as the clause editor sees them (typed values), the contract's
 * clause slots, status and unhappiness list, a club's knowledge of a player with its current
 * stance, the stance record, and a player's training in a new position.
 * Each property reads or writes its value at the record's address plus a field offset from the
 * X_SF class of its kind.
 */
using System;
using App2;
using FMRTE_Framework.Helpers;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Contract_SF
    {
        internal const uint ClauseCapacity = 0x24;
        internal const uint Status = 0x28;
        internal const uint Unhappiness = 0x2C;
        internal const uint UnhappinessCount = 0x30;
    }

    /// <summary>
    /// A clause shares the contract's clause record with PlayerClause: the same value, and the
    /// kind of that value beside it.
    /// </summary>
    internal static class Clausule_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Value = PlayerClause_SF.Value;
        internal const uint Type = 0x10;
    }

    internal sealed partial class Contract
    {
        /// <summary>
        /// The clause records the game keeps ready for this contract; the count says how many are
        /// in use.
        /// </summary>
        public int ClauseCapacity => FMRTE.GetGame().ReadInt(address + Contract_SF.ClauseCapacity);

        /// <summary>
        /// Takes the next clause record into use: the record in that slot is given back and the
        /// count grows by one, or null when the slot holds none and the count stays.
        /// </summary>
        public Clausule createNewClausule()
        {
            int count = getNumClausulas();
            uint clause = FMRTE.GetGame().ReadUInt(FMRTE.GetGame().ReadUInt(address + Contract_SF.Clauses) + 4 * (uint)count);
            if (clause == 0)
                return null;
            MemoryAccess.WriteInt32(count + 1, FlagSetFactory.CreateFlagSetFromUInt(address + Contract_SF.ClauseCount));
            return new Clausule(clause);
        }

        public Clausule GetNextClausule() => createNewClausule();

        public byte Status => MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Contract_SF.Status));

        public CappedList<PlayerUnhappiness> Unhappiness
        {
            get { return RecordArray.ReadList(address + Contract_SF.Unhappiness, address + Contract_SF.UnhappinessCount, u => new PlayerUnhappiness(u)); }
            set { RecordArray.Write(address + Contract_SF.Unhappiness, address + Contract_SF.UnhappinessCount, value.ConvertAll(u => u.Address), value.Cap); }
        }

        /// <summary>
        /// How many entries the unhappiness list holds now, as a list-menu subscription watches it.
        /// </summary>
        public int UnhappinessCount => FMRTE.GetGame().ReadInt(address + Contract_SF.UnhappinessCount);
    }

    internal sealed class Clausule : BaseObject
    {
        public Clausule(uint address) : base(address)
        {
        }

        public ClausuleType Type
        {
            get { return (ClausuleType)MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Clausule_SF.Type)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Clausule_SF.Type)); }
        }

        public int Value
        {
            get { return FMRTE.GetGame().ReadInt(address + Clausule_SF.Value); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + Clausule_SF.Value)); }
        }
    }

    /// <summary>
    /// Where a player stands in his club's squads.
    /// </summary>
    internal enum TeamStatus : byte
    {
        FirstSquad,
        Reserves,
        Youth,
        Unemployed,
        Amateurs,
        ExPro,
        Ex
    }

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

namespace FMRTE_Framework.Helpers
{
    /// <summary>
    /// The kind of value a clause holds, in the order the clause editor lists them.
    /// </summary>
    internal enum ClausuleType : byte
    {
        Integer,
        IntegerBoolean,
        IntegerSelection,
        IntegerSwitch,
        String,
        StringSelection,
        Money,
        Percentage,
        Date,
        Player,
        Club,
        MoneyBoolean,
        MoneySelection,
        MoneySwitch,
        PercentageBoolean,
        PercentageSelection,
        PercentageSwitch,
        DateBoolean,
        DateSelection,
        DateSwitch
    }
}
