/*
 * The members of people and places that the player editor pages read and write: an agent's names,
 * birth date and nations under the page's own names, an official's name fields, birth date, city
 * of birth, gender and the details the person page binds its boxes to, a player's spoken
 * languages and staff-selection mask, and the relation ID by which relations point at teams,
 * clubs, nations and cities. Each property reads or writes its value at the record's address plus
 * a field offset from the X_SF class of its kind. A name is written in place over the text its
 * field points at, never longer than the stored one.
 */
using System;
using System.Linq;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Person_SF
    {
        internal const uint SecondNation = 0x100;
        internal const uint SpokenLanguages = 0x104;
        internal const uint SpokenLanguageCount = 0x108;
    }

    internal static partial class Player_SF
    {
        internal const uint AttributesVector = 0x110;
    }

    internal static class Official_SF
    {
        internal const uint Gender = 0x118;
        internal const uint CityOfBirth = 0x11C;
        internal const uint Height = 0x190;
        internal const uint Weight = 0x191;
        internal const uint PosOnField = 0x192;
        internal const uint IsCaptain = 0x193;
        internal const uint IsGoalKeeper = 0x194;
        internal const uint Goals = 0x196;
        internal const uint RealGoals = 0x198;
        internal const uint OldBettingID = 0x19C;
        internal const uint OldCalendarId = 0x1A0;
        internal const uint Description = 0x1A4;
    }

    internal static partial class Team_SF
    {
        internal const uint RelationID = 0x2C;
    }

    internal static partial class Club_SF
    {
        internal const uint RelationID = 0x40;
    }

    internal static partial class Nation_SF
    {
        internal const uint RelationID = 0x24;
    }

    internal static partial class City_SF
    {
        internal const uint RelationID = 0x1C;
    }

    internal partial class Person
    {
        /// <summary>
        /// The languages the person speaks, read from the game's list each time.
        /// </summary>
        public CappedList<LanguageSpoken> Langs => RecordArray.ReadList(address + Person_SF.SpokenLanguages, address + Person_SF.SpokenLanguageCount, l => new LanguageSpoken(l));

        public string CompleteName => FirstName + " " + SecondName;

        /// <summary>
        /// The ID as the list pages copy it.
        /// </summary>
        public int DbId => ID;
    }

    internal sealed partial class Agent
    {
        public string first_name
        {
            get { return FirstName; }
            set { RecordLink.WriteName(address + Person_SF.FirstName, value); }
        }

        public string last_name
        {
            get { return SecondName; }
            set { RecordLink.WriteName(address + Person_SF.SecondName, value); }
        }

        public string common_name
        {
            get { return CommonName; }
            set { RecordLink.WriteName(address + Person_SF.CommonName, value); }
        }

        public DateTime birth_date
        {
            get { return DateOfBirth; }
            set { DateOfBirth = value; }
        }

        /// <summary>
        /// The nations by ID; setting one links the loaded nation with that ID.
        /// </summary>
        public int nation
        {
            get { return Nation?.ID ?? -1; }
            set { Nation = App2.GameDatabase.Nations.FirstOrDefault(n => n.ID == value); }
        }

        public int second_nation
        {
            get { return RecordLink.Read(address + Person_SF.SecondNation, n => new Nation(n))?.ID ?? -1; }
            set { FMRTE.GetGame().WriteUInt(App2.GameDatabase.Nations.FirstOrDefault(n => n.ID == value)?.Address ?? 0, address + Person_SF.SecondNation); }
        }
    }

    /// <summary>
    /// A name as the person details page shows it: the text, taken from the record or from the box.
    /// </summary>
    internal sealed class NameText
    {
        public NameText(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public static implicit operator NameText(string value) => new NameText(value);
    }

    /// <summary>
    /// A date field of a record, read and written in the game's date format.
    /// </summary>
    internal sealed class GameDate
    {
        private readonly uint at;

        public GameDate(uint at)
        {
            this.at = at;
        }

        public DateTime Value
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(at), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, at); }
        }
    }

    internal sealed partial class Official
    {
        public NameText FirstName
        {
            get { return RecordLink.Name(address + Person_SF.FirstName); }
            set { RecordLink.WriteName(address + Person_SF.FirstName, value.Value); }
        }

        public NameText LastName
        {
            get { return RecordLink.Name(address + Person_SF.SecondName); }
            set { RecordLink.WriteName(address + Person_SF.SecondName, value.Value); }
        }

        public NameText CommonName
        {
            get { return RecordLink.Name(address + Person_SF.CommonName); }
            set { RecordLink.WriteName(address + Person_SF.CommonName, value.Value); }
        }

        public GameDate DateOfBirth => new GameDate(address + Person_SF.DateOfBirth);

        /// <summary>
        /// The common name when the official has one, else first and last name, as a person's.
        /// </summary>
        public string Fullname => string.IsNullOrEmpty(CommonName.Value) ? FirstName.Value + " " + LastName.Value : CommonName.Value;

        public override string ToString() => Fullname;

        public Nation Nation
        {
            get { return RecordLink.Read(address + Person_SF.Nation, n => new Nation(n)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Person_SF.Nation); }
        }

        /// <summary>
        /// The code of the official's nation, as the nation list selects it.
        /// </summary>
        public int? Code => Nation?.Code;

        public byte Gender => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Official_SF.Gender));

        public City CityOfBirth
        {
            get { return RecordLink.Read(address + Official_SF.CityOfBirth, c => new City(c)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Official_SF.CityOfBirth); }
        }

        // The fields the person details page's text boxes bind to by name; the flags are numbers
        // there (0 or 1), as a text box edits them.
        public byte Height { get { return MemoryAccess.ReadMemoryByte(At(Official_SF.Height)); } set { MemoryAccess.WriteMemoryValue(value, At(Official_SF.Height)); } }

        public byte Weight { get { return MemoryAccess.ReadMemoryByte(At(Official_SF.Weight)); } set { MemoryAccess.WriteMemoryValue(value, At(Official_SF.Weight)); } }

        public byte posOnField { get { return MemoryAccess.ReadMemoryByte(At(Official_SF.PosOnField)); } set { MemoryAccess.WriteMemoryValue(value, At(Official_SF.PosOnField)); } }

        public byte isCaptain { get { return MemoryAccess.ReadMemoryByte(At(Official_SF.IsCaptain)); } set { MemoryAccess.WriteMemoryValue(value, At(Official_SF.IsCaptain)); } }

        public byte isGoalKeeper { get { return MemoryAccess.ReadMemoryByte(At(Official_SF.IsGoalKeeper)); } set { MemoryAccess.WriteMemoryValue(value, At(Official_SF.IsGoalKeeper)); } }

        public short goals { get { return MemoryAccess.ReadShort(At(Official_SF.Goals)); } set { MemoryAccess.WriteShort(value, At(Official_SF.Goals)); } }

        public short realGoals { get { return MemoryAccess.ReadShort(At(Official_SF.RealGoals)); } set { MemoryAccess.WriteShort(value, At(Official_SF.RealGoals)); } }

        public int OldBettingID { get { return MemoryAccess.ReadInt32(At(Official_SF.OldBettingID)); } set { MemoryAccess.WriteInt32(value, At(Official_SF.OldBettingID)); } }

        public int OldCalendarId { get { return MemoryAccess.ReadInt32(At(Official_SF.OldCalendarId)); } set { MemoryAccess.WriteInt32(value, At(Official_SF.OldCalendarId)); } }

        public string Description { get { return RecordLink.Name(address + Official_SF.Description); } set { RecordLink.WriteName(address + Official_SF.Description, value); } }

        private PackedCode At(uint field) => FlagSetFactory.CreateFlagSetFromUInt(address + field);
    }

    internal partial class Player
    {
        /// <summary>
        /// The loaded player at this address (a player who is also staff among them), or null.
        /// </summary>
        public static Player search(uint ptr) => App2.GameDatabase.Players.Find(p => p.Address == ptr) ?? App2.GameDatabase.PlayerStaffLinks.Find(p => p.Address == ptr);

        /// <summary>
        /// One bit per staff attribute the player is marked for.
        /// </summary>
        public long attributesVector
        {
            get { return BitConverter.ToInt64(MemoryAccess.ReadBytes(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.AttributesVector), 8), 0); }
            set { MemoryAccess.WriteBytes(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.AttributesVector), BitConverter.GetBytes(value)); }
        }
    }

    internal sealed partial class PlayerStaff
    {
        public uint playerId => address;
    }

    internal sealed partial class Nation
    {


        public int Code => ID;

        public uint RelationID => FMRTE.GetGame().ReadUInt(address + Nation_SF.RelationID);
    }

    internal sealed partial class Team
    {
        public uint RelationID => FMRTE.GetGame().ReadUInt(address + Team_SF.RelationID);
    }

    internal sealed partial class Club
    {
        public uint RelationID => FMRTE.GetGame().ReadUInt(address + Club_SF.RelationID);
    }

    internal sealed partial class City
    {
        public string CityName => Name;

        public uint RelationID => FMRTE.GetGame().ReadUInt(address + City_SF.RelationID);
    }
}

namespace FMRTE_Framework.GameObjects
{
    internal static class PlayerInjuryFlags_SF
    {
        internal const uint Fit = 0x14;
        internal const uint Healed = 0x15;
        internal const uint Surgery = 0x16;
        internal const uint Rehab = 0x17;
    }

    /// <summary>
    /// The injury page's flags of one injury of a player, a byte each (0 or 1), and the change of
    /// the injury the record names.
    /// </summary>
    internal sealed partial class PlayerInjury
    {
        private bool Flag(uint field) => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + field)) != 0;

        private void SetFlag(uint field, bool value) => MemoryAccess.WriteMemoryValue((byte)(value ? 1 : 0), FlagSetFactory.CreateFlagSetFromUInt(address + field));

        public bool IsFit
        {
            get { return Flag(PlayerInjuryFlags_SF.Fit); }
            set { SetFlag(PlayerInjuryFlags_SF.Fit, value); }
        }

        public bool IsHealed
        {
            get { return Flag(PlayerInjuryFlags_SF.Healed); }
            set { SetFlag(PlayerInjuryFlags_SF.Healed, value); }
        }

        public bool NeedsSurgery
        {
            get { return Flag(PlayerInjuryFlags_SF.Surgery); }
            set { SetFlag(PlayerInjuryFlags_SF.Surgery, value); }
        }

        public bool InRehab
        {
            get { return Flag(PlayerInjuryFlags_SF.Rehab); }
            set { SetFlag(PlayerInjuryFlags_SF.Rehab, value); }
        }

        public void SetInjury(Injury injury) => FMRTE.GetGame().WriteUInt(injury.Address, address + PlayerInjury_SF.Injury);
    }
}
