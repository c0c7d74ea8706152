/*
 * The other people in the running game's memory and the records hung on them: staff, players who
 * are also staff, the human managers (gamers), officials and agents; a player's injuries, a
 * person's languages, retirements, contracts and their clauses; and the colour settings' named
 * entries. Each property reads or writes its
 * value at the record's address plus a field offset from the X_SF class of its kind; lists are
 * read with RecordArray, a pointer to an array of record pointers and the count beside it.
 */
using System;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Staff_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint FirstName = Person_SF.FirstName;
        internal const uint SecondName = Person_SF.SecondName;
        internal const uint DateOfBirth = Person_SF.DateOfBirth;
        internal const uint UniqueId = Person_SF.UniqueId;
        internal const uint Job = 0x30;
        internal const uint Team = 0x34;
    }

    internal static partial class PlayerStaff_SF
    {
        internal const uint Staff = 0x38;
    }

    internal static class Retire_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Person = 0x8;
        internal const uint Date = 0xC;
        internal const uint RetiredDate = 0x10;
        internal const uint Join = 0x14;
    }

    internal static partial class Contract_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Clauses = 0x8;
        internal const uint ClauseCount = 0xC;
    }

    internal static class PlayerClause_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Type = 0x8;
        internal const uint Value = 0xC;
    }

    internal static class Language_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Name = 0x8;
    }

    internal static class Injury_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Name = 0x8;
    }

    internal static class PlayerInjury_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Injury = 0x8;
        internal const uint StartDate = 0xC;
        internal const uint EndDate = 0x10;
    }

    internal partial class Staff : Person
    {
        public Staff(uint address) : base(address)
        {
        }

        public JobType Job
        {
            get { return (JobType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Job)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.Job)); }
        }

        public Team Team => new Team(FMRTE.GetGame().ReadUInt(address + Staff_SF.Team));
    }

    /// <summary>
    /// A human manager's staff record; the database load adds it to the staff lists.
    /// </summary>
    internal sealed class Gamer : Staff
    {
        public Gamer(uint address) : base(address)
        {
        }
    }

    /// <summary>
    /// A player who is also staff: the record is the player's, and it links the staff record.
    /// The pages find it under the names of both halves.
    /// </summary>
    internal sealed partial class PlayerStaff : Player
    {
        public PlayerStaff(uint address) : base(address)
        {
        }

        public uint PlayerPtr => address;

        public uint PlayerPointer => address;

        public uint StaffID => FMRTE.GetGame().ReadUInt(address + PlayerStaff_SF.Staff);

        public uint partnerId => StaffID;
    }

    /// <summary>
    /// An official's record begins as a person's (names, birth date, nation at Person_SF offsets),
    /// but the person details page reads its names as NameText and its birth date as GameDate, so
    /// it has those members of its own rather than a person's.
    /// </summary>
    internal sealed partial class Official : BaseObject
    {
        public Official(uint address) : base(address)
        {
        }
    }

    internal sealed partial class Agent : Person
    {
        public Agent(uint address) : base(address)
        {
        }
    }

    internal sealed class Retire : BaseObject
    {
        public Retire(uint address) : base(address)
        {
        }

        public Person Person => new Person(FMRTE.GetGame().ReadUInt(address + Retire_SF.Person));

        public DateTime Date
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Retire_SF.Date), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + Retire_SF.Date); }
        }

        /// <summary>
        /// The date the person stopped, beside the planned date above.
        /// </summary>
        public DateTime RetiredDate
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Retire_SF.RetiredDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + Retire_SF.RetiredDate); }
        }

        /// <summary>
        /// The ID of the person the retirement is joined to.
        /// </summary>
        public int Join
        {
            get { return FMRTE.GetGame().ReadInt(address + Retire_SF.Join); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + Retire_SF.Join)); }
        }
    }

    internal sealed partial class Contract : BaseObject
    {
        public Contract(uint address) : base(address)
        {
        }

        public PlayerClause[] Clauses => RecordArray.Read(address + Contract_SF.Clauses, address + Contract_SF.ClauseCount, c => new PlayerClause(c));

        public int getNumClausulas() => FMRTE.GetGame().ReadInt(address + Contract_SF.ClauseCount);
    }

    internal sealed class PlayerClause : BaseObject
    {
        public PlayerClause(uint address) : base(address)
        {
        }

        public ClauseType Type
        {
            get { return (ClauseType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + PlayerClause_SF.Type)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + PlayerClause_SF.Type)); }
        }

        public int Value
        {
            get { return FMRTE.GetGame().ReadInt(address + PlayerClause_SF.Value); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + PlayerClause_SF.Value)); }
        }
    }

    internal sealed class Language : BaseObject
    {
        public Language(uint address) : base(address)
        {
        }

        public string Name => MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + Language_SF.Name), true);
    }

    internal sealed class Injury : BaseObject
    {
        public Injury(uint address) : base(address)
        {
        }

        public string Name => MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + Injury_SF.Name), true);
    }

    internal sealed partial class PlayerInjury : BaseObject
    {
        public PlayerInjury(uint address) : base(address)
        {
        }

        public Injury Injury => new Injury(FMRTE.GetGame().ReadUInt(address + PlayerInjury_SF.Injury));

        public DateTime StartDate
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + PlayerInjury_SF.StartDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + PlayerInjury_SF.StartDate); }
        }

        public DateTime EndDate
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + PlayerInjury_SF.EndDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + PlayerInjury_SF.EndDate); }
        }
    }

    /// <summary>
    /// A named entry of the colour settings' test list.
    /// </summary>
    internal sealed class NameSet
    {
        public NameSet(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
