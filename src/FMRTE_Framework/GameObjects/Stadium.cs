/*
 * A stadium in the running game's memory, with its stands and the kinds the stadium page offers
 * for its pitch, state and matches. Each member reads or writes at the record's address plus a
 * field offset from Stadium_SF or StadiumStand_SF; links to the city, the owning club and a nearby
 * stadium are pointers to those records, read as null where the pointer is zero, which leaves the
 * page's link buttons blank. The stadium page binds its text and check boxes to the location,
 * message, total and match fields by name. StadiumUpgradeSchedule_SF lays out a scheduled rebuild.
 */
using System;
using System.Windows.Media;
using App2;
using FMRTE_Framework.Memory;
using FMRTE_Framework.GameObjects.Enums;

namespace FMRTE_Framework.GameObjects
{
    /// <summary>
    /// Byte offsets of the stadium record's fields, added to the record's address by Stadium's
    /// members. The width at each offset is set by the accessor that uses it, not here. For
    /// example, LocationID at 0x4C is read as a four-byte int covering 0x4C to 0x4F, which ends
    /// just before TempID at 0x50. Changing one offset or accessor width means checking that it
    /// does not run into the field after it.
    /// </summary>
    internal static class Stadium_SF
    {
        internal const uint Name = 0x08;
        /// <summary>
        /// City, OwnerClub and NearbyStadium hold pointers. The getters turn them into City, Club
        /// and Stadium views, and the setters store the linked record's Address here.
        /// </summary>
        internal const uint City = 0x0C;
        internal const uint OwnerClub = 0x10;
        internal const uint NearbyStadium = 0x14;
        /// <summary>
        /// Stands holds the pointer to the stand array and StandCount the number of entries. The
        /// Stands property passes both slots to RecordArray.Read, which uses the count to know how
        /// many entries to build.
        /// </summary>
        internal const uint Stands = 0x18;
        internal const uint StandCount = 0x1C;
        /// <summary>
        /// The four dates from 0x20 to 0x2C are each read through ReadDate and written back with
        /// WriteDateFromFM at the same offset.
        /// </summary>
        internal const uint Constructed = 0x20;
        internal const uint LastModified = 0x24;
        internal const uint LastPitchTransformation = 0x28;
        internal const uint LatestTransformation = 0x2C;
        /// <summary>
        /// PitchType, PitchDetRate, State, MainMatch and SecondaryMatch are single bytes at
        /// consecutive offsets 0x30 to 0x34. Each is cast to or from a byte-backed enum.
        /// </summary>
        internal const uint PitchType = 0x30;
        internal const uint PitchDetRate = 0x31;
        internal const uint State = 0x32;
        internal const uint MainMatch = 0x33;
        internal const uint SecondaryMatch = 0x34;
        internal const uint SeatColour = 0x38;
        internal const uint AttendanceOfCapacityPC = 0x3C;
        /// <summary>
        /// This list is not in offset order here: Capacity at 0x40 comes before UpgradeSchedule at
        /// 0x44 in the record.
        /// </summary>
        internal const uint UpgradeSchedule = 0x44;
        internal const uint Capacity = 0x40;
        /// <summary>
        /// LocationCode, WelcomeMsg, GoodbyeMsg and Description hold text pointers read through
        /// RecordLink.Name. LocationID, TempID, SerialNo, CapacityTotal and SeatsTotal are
        /// four-byte ints stored in the record itself.
        /// </summary>
        internal const uint LocationCode = 0x48;
        internal const uint LocationID = 0x4C;
        internal const uint TempID = 0x50;
        internal const uint SerialNo = 0x54;
        internal const uint WelcomeMsg = 0x58;
        internal const uint GoodbyeMsg = 0x5C;
        internal const uint Description = 0x60;
        internal const uint CapacityTotal = 0x64;
        internal const uint SeatsTotal = 0x68;
        /// <summary>
        /// From 0x6C the fields are packed with mixed widths. ToursHosted is a two-byte short at
        /// 0x6C to 0x6D, SeasonFirstHosted and EuroMatchesPlayedInSeason are single bytes at 0x6E
        /// and 0x6F, and the league and cup counts are shorts at 0x70, 0x72, 0x74 and 0x76. A wider
        /// write at any of these would reach the next field.
        /// </summary>
        internal const uint ToursHosted = 0x6C;
        internal const uint SeasonFirstHosted = 0x6E;
        internal const uint EuroMatchesPlayedInSeason = 0x6F;
        internal const uint LeagueMatchesPlayedInSeason = 0x70;
        internal const uint LeagueMatchesPlayedTotal = 0x72;
        internal const uint CupMatchesPlayedInSeason = 0x74;
        internal const uint CupMatchesPlayedTotal = 0x76;
        internal const uint EuroMatchesPlayedTotal = 0x78;
        internal const uint OtherMatchesPlayedInSeason = 0x79;
        internal const uint OtherMatchesPlayedTotal = 0x7A;
    }

    /// <summary>
    /// Only the stand's name pointer at 0x08 and its type byte at 0x0C are mapped, both relative to
    /// the stand record's own address.
    /// </summary>
    internal static class StadiumStand_SF
    {
        internal const uint Name = 0x08;
        internal const uint Type = 0x0C;
    }

    /// <summary>
    /// These offsets are counted from the start of the rebuild record that Stadium.UpgradeSchedule
    /// links to, not from the stadium's address.
    /// </summary>
    internal static class StadiumUpgradeSchedule_SF
    {
        internal const uint StartDate = 0x08;
        internal const uint EndDate = 0x0C;
        internal const uint ClubAddress = 0x10;
        internal const uint Stadium = 0x14;
        internal const uint NumberOfReducedSeats = 0x18;
        internal const uint Capacity = 0x1C;
    }

    /// <summary>
    /// Members count up from zero, so a stored 0 reads as None, 1 as Seated and 2 as Standing. A
    /// byte outside 0 to 2 still casts without error, giving a value that matches no member.
    /// </summary>
    internal enum StadiumStandType : byte
    {
        None,
        Seated,
        Standing
    }

    /// <summary>
    /// Stadium adds no fields of its own beyond what it gets from BaseObject. Every member reads or
    /// writes game memory when called, so values are live and nothing is cached. Two views over the
    /// same address therefore see and change the same data.
    /// </summary>
    internal sealed class Stadium : BaseObject
    {
        public Stadium(uint address) : base(address) { }

        /// <summary>
        /// At wraps an absolute address into the PackedCode that the MemoryAccess calls take. It
        /// shortens the FlagSetFactory call that the byte, int and short members repeat.
        /// </summary>
        private static PackedCode At(uint address) => FlagSetFactory.CreateFlagSetFromUInt(address);

        /// <summary>
        /// ReadDate reads the four-byte int at the field and decodes it with FMUtils.ToDateFromFM.
        /// The second argument is false only when the attached game reports FM_Version.FM2015, so
        /// how the date is decoded depends on the game version.
        /// </summary>
        private DateTime ReadDate(uint field) => FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + field), FMRTE.GetGame().GetVersion() != FM_Version.FM2015);

        /// <summary>
        /// getName follows the name pointer at 0x08 through RecordLink.Name; ToString and the
        /// record picker both go through here.
        /// </summary>
        public string getName() => RecordLink.Name(address + Stadium_SF.Name);

        /// <summary>
        /// The name, as the record picker lists it.
        /// </summary>
        public override string ToString() => getName();

        /// <summary>
        /// Writes over the name in place; the page caps the text at the loaded name's length.
        /// </summary>
        public void setName(string name) => RecordLink.WriteName(address + Stadium_SF.Name, name);

        /// <summary>
        /// RecordLink.Read is given a factory, so the City view is built only from the pointer
        /// found at 0x0C.
        /// </summary>
        public City getCity() => RecordLink.Read(address + Stadium_SF.City, c => new City(c));

        /// <summary>
        /// city must not be null: city.Address is read before the write, so null throws
        /// NullReferenceException and nothing is stored. The same holds for setOwnerClub and
        /// setNearbyStadium.
        /// </summary>
        public void setCity(City city) => FMRTE.GetGame().WriteUInt(city.Address, address + Stadium_SF.City);

        public Club getOwnerClub() => RecordLink.Read(address + Stadium_SF.OwnerClub, c => new Club(c));

        public void setOwnerClub(Club club) => FMRTE.GetGame().WriteUInt(club.Address, address + Stadium_SF.OwnerClub);

        /// <summary>
        /// The result is a new Stadium view over the linked record, so reading its fields reads
        /// that other stadium's memory.
        /// </summary>
        public Stadium getNearbyStadium() => RecordLink.Read(address + Stadium_SF.NearbyStadium, n => new Stadium(n));

        public void setNearbyStadium(Stadium stadium) => FMRTE.GetGame().WriteUInt(stadium.Address, address + Stadium_SF.NearbyStadium);

        /// <summary>
        /// Like the other date getters, this goes through ReadDate so that the version flag is
        /// applied in one place.
        /// </summary>
        public DateTime getConstructed() => ReadDate(Stadium_SF.Constructed);

        /// <summary>
        /// Writes the date back at the same offset that getConstructed reads through ReadDate.
        /// </summary>
        public void setConstructed(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.Constructed);

        public DateTime getLastModified() => ReadDate(Stadium_SF.LastModified);

        public void setLastModified(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.LastModified);

        public DateTime getLastPitchTransformation() => ReadDate(Stadium_SF.LastPitchTransformation);

        public void setLastPitchTransformation(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.LastPitchTransformation);

        public DateTime getLatestTransformation() => ReadDate(Stadium_SF.LatestTransformation);

        public void setLatestTransformation(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.LatestTransformation);

        /// <summary>
        /// Because members count from EXCELLENT = 0, a stored 3 reads as AVERAGE and a stored 6 as
        /// TERRIBLE. setPitchType stores the member's number back as one byte.
        /// </summary>
        public PitchType getPitchType() => (PitchType)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.PitchType));

        public void setPitchType(PitchType type) => MemoryAccess.WriteMemoryValue((byte)type, At(address + Stadium_SF.PitchType));

        /// <summary>
        /// A stored 0, 1 or 2 reads as NONE, SLOW or SLOWEST.
        /// </summary>
        public PitchDeteriorationRate getPitchDetRate() => (PitchDeteriorationRate)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.PitchDetRate));

        public void setPitchDetRate(PitchDeteriorationRate rate) => MemoryAccess.WriteMemoryValue((byte)rate, At(address + Stadium_SF.PitchDetRate));

        /// <summary>
        /// State is get-only; changes go through setState to the same byte at 0x32.
        /// </summary>
        public StadiumState State => (StadiumState)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.State));

        public void setState(StadiumState state) => MemoryAccess.WriteMemoryValue((byte)state, At(address + Stadium_SF.State));

        /// <summary>
        /// TypeMainMatch at 0x33 and TypeSecondaryMatch at 0x34 are separate bytes of the same
        /// StadiumMatches enum, each with its own setter.
        /// </summary>
        public StadiumMatches TypeMainMatch => (StadiumMatches)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.MainMatch));

        public void setMainMatch(StadiumMatches matches) => MemoryAccess.WriteMemoryValue((byte)matches, At(address + Stadium_SF.MainMatch));

        public StadiumMatches TypeSecondaryMatch => (StadiumMatches)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.SecondaryMatch));

        public void setSecondaryMatch(StadiumMatches matches) => MemoryAccess.WriteMemoryValue((byte)matches, At(address + Stadium_SF.SecondaryMatch));

        /// <summary>
        /// The colour at 0x38 is converted to and from a WPF Color by RecordColour, for both
        /// reading and setSeatColour.
        /// </summary>
        public Color SeatColour => RecordColour.Read(address + Stadium_SF.SeatColour);

        public void setSeatColour(Color colour) => RecordColour.Write(colour, address + Stadium_SF.SeatColour);

        /// <summary>
        /// Read as an unsigned byte, so the value lies from 0 to 255. No setter is offered.
        /// </summary>
        public byte getLastYearsAttendanceOfCapacityPC() => MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.AttendanceOfCapacityPC));

        /// <summary>
        /// Capacity at 0x40 is read-only here and is a separate field from CapacityTotal at 0x64.
        /// </summary>
        public int Capacity => FMRTE.GetGame().ReadInt(address + Stadium_SF.Capacity);

        /// <summary>
        /// A new array of new StadiumStand views is built on every access, so a stand added to the
        /// record shows up on the next read.
        /// </summary>
        public StadiumStand[] Stands => RecordArray.Read(address + Stadium_SF.Stands, address + Stadium_SF.StandCount, s => new StadiumStand(s));

        /// <summary>
        /// The stadium's scheduled rebuild; null when none is scheduled.
        /// </summary>
        public StadiumUpgradeSchedule UpgradeSchedule => RecordLink.Read(address + Stadium_SF.UpgradeSchedule, u => new StadiumUpgradeSchedule(u));

        // The fields the stadium page's boxes bind to by name: texts are pointers to text written
        // over in place, numbers and check marks lie in the record.
        public string LocationCode { get { return RecordLink.Name(address + Stadium_SF.LocationCode); } set { RecordLink.WriteName(address + Stadium_SF.LocationCode, value); } }

        /// <summary>
        /// LocationID, TempID and SerialNo are four-byte signed ints, read and written through At.
        /// </summary>
        public int LocationID { get { return MemoryAccess.ReadInt32(At(address + Stadium_SF.LocationID)); } set { MemoryAccess.WriteInt32(value, At(address + Stadium_SF.LocationID)); } }

        public int TempID { get { return MemoryAccess.ReadInt32(At(address + Stadium_SF.TempID)); } set { MemoryAccess.WriteInt32(value, At(address + Stadium_SF.TempID)); } }

        public int SerialNo { get { return MemoryAccess.ReadInt32(At(address + Stadium_SF.SerialNo)); } set { MemoryAccess.WriteInt32(value, At(address + Stadium_SF.SerialNo)); } }

        public string WelcomeMsg { get { return RecordLink.Name(address + Stadium_SF.WelcomeMsg); } set { RecordLink.WriteName(address + Stadium_SF.WelcomeMsg, value); } }

        public string GoodbyeMsg { get { return RecordLink.Name(address + Stadium_SF.GoodbyeMsg); } set { RecordLink.WriteName(address + Stadium_SF.GoodbyeMsg, value); } }

        public string Description { get { return RecordLink.Name(address + Stadium_SF.Description); } set { RecordLink.WriteName(address + Stadium_SF.Description, value); } }

        public int CapacityTotal { get { return MemoryAccess.ReadInt32(At(address + Stadium_SF.CapacityTotal)); } set { MemoryAccess.WriteInt32(value, At(address + Stadium_SF.CapacityTotal)); } }

        public int SeatsTotal { get { return MemoryAccess.ReadInt32(At(address + Stadium_SF.SeatsTotal)); } set { MemoryAccess.WriteInt32(value, At(address + Stadium_SF.SeatsTotal)); } }

        /// <summary>
        /// A two-byte signed short, so it holds -32768 to 32767, and a setter value outside that
        /// range cannot be passed.
        /// </summary>
        public short toursHosted { get { return MemoryAccess.ReadShort(At(address + Stadium_SF.ToursHosted)); } set { MemoryAccess.WriteShort(value, At(address + Stadium_SF.ToursHosted)); } }

        /// <summary>
        /// This one byte at 0x6E is read as a flag through ReadFlag rather than as a number.
        /// </summary>
        public bool SeasonFirstHosted { get { return ReadFlag(Stadium_SF.SeasonFirstHosted); } set { WriteFlag(Stadium_SF.SeasonFirstHosted, value); } }

        public short LeagueMatchesPlayedInSeason { get { return MemoryAccess.ReadShort(At(address + Stadium_SF.LeagueMatchesPlayedInSeason)); } set { MemoryAccess.WriteShort(value, At(address + Stadium_SF.LeagueMatchesPlayedInSeason)); } }

        public short LeagueMatchesPlayedTotal { get { return MemoryAccess.ReadShort(At(address + Stadium_SF.LeagueMatchesPlayedTotal)); } set { MemoryAccess.WriteShort(value, At(address + Stadium_SF.LeagueMatchesPlayedTotal)); } }

        public short CupMatchesPlayedInSeason { get { return MemoryAccess.ReadShort(At(address + Stadium_SF.CupMatchesPlayedInSeason)); } set { MemoryAccess.WriteShort(value, At(address + Stadium_SF.CupMatchesPlayedInSeason)); } }

        public short CupMatchesPlayedTotal { get { return MemoryAccess.ReadShort(At(address + Stadium_SF.CupMatchesPlayedTotal)); } set { MemoryAccess.WriteShort(value, At(address + Stadium_SF.CupMatchesPlayedTotal)); } }

        /// <summary>
        /// EuroMatchesPlayedInSeason at 0x6F and EuroMatchesPlayedTotal at 0x78 are single bytes
        /// read through ReadFlag, as are the two Other fields at 0x79 and 0x7A.
        /// </summary>
        public bool EuroMatchesPlayedInSeason { get { return ReadFlag(Stadium_SF.EuroMatchesPlayedInSeason); } set { WriteFlag(Stadium_SF.EuroMatchesPlayedInSeason, value); } }

        public bool EuroMatchesPlayedTotal { get { return ReadFlag(Stadium_SF.EuroMatchesPlayedTotal); } set { WriteFlag(Stadium_SF.EuroMatchesPlayedTotal, value); } }

        public bool OtherMatchesPlayedInSeason { get { return ReadFlag(Stadium_SF.OtherMatchesPlayedInSeason); } set { WriteFlag(Stadium_SF.OtherMatchesPlayedInSeason, value); } }

        public bool OtherMatchesPlayedTotal { get { return ReadFlag(Stadium_SF.OtherMatchesPlayedTotal); } set { WriteFlag(Stadium_SF.OtherMatchesPlayedTotal, value); } }

        /// <summary>
        /// Any nonzero byte reads as true; for example, a stored 2 reads true. WriteFlag stores
        /// only 1 or 0, so reading true and writing it back turns a 2 into a 1.
        /// </summary>
        private bool ReadFlag(uint field) => MemoryAccess.ReadMemoryByte(At(address + field)) != 0;

        private void WriteFlag(uint field, bool value) => MemoryAccess.WriteMemoryValue((byte)(value ? 1 : 0), At(address + field));
    }

    /// <summary>
    /// A stand view built by Stadium.Stands over one entry of the stand array. Like Stadium, it
    /// reads and writes game memory on every access.
    /// </summary>
    internal sealed class StadiumStand : BaseObject
    {
        public StadiumStand(uint address) : base(address) { }

        public string Name
        {
            get { return RecordLink.Name(address + StadiumStand_SF.Name); }
            // The editor's text box writes through here; the new text goes over the old in place.
            set { RecordLink.WriteName(address + StadiumStand_SF.Name, value); }
        }

        /// <summary>
        /// Type is stored as one byte at 0x0C; a stored 1 reads as Seated.
        /// </summary>
        public StadiumStandType Type
        {
            get { return (StadiumStandType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + StadiumStand_SF.Type)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + StadiumStand_SF.Type)); }
        }

        /// <summary>
        /// The same field under the name the stadium lists group by.
        /// </summary>
        public StadiumStandType StandType => Type;
    }
}

namespace FMRTE_Framework.GameObjects.Enums
{
    /// <summary>
    /// Members count from 0, from EXCELLENT down to TERRIBLE = 6, matching the byte Stadium stores
    /// at 0x30.
    /// </summary>
    internal enum PitchType : byte
    {
        EXCELLENT,
        VERYGOOD,
        GOOD,
        AVERAGE,
        POOR,
        VERYPOOR,
        TERRIBLE
    }

    /// <summary>
    /// NONE = 0, SLOW = 1 and SLOWEST = 2, matching the byte at 0x31.
    /// </summary>
    internal enum PitchDeteriorationRate : byte
    {
        NONE,
        SLOW,
        SLOWEST
    }

    /// <summary>
    /// OK = 0 through HIGHLYDAMAGED = 4, matching the byte at 0x32 read by Stadium.State.
    /// </summary>
    internal enum StadiumState : byte
    {
        OK,
        EXPANDING,
        RECONSTRUCTED,
        DAMAGEDPC,
        HIGHLYDAMAGED
    }

    /// <summary>
    /// FIRST = 0 through OTHER = 4. The same values serve both the main match byte at 0x33 and the
    /// secondary match byte at 0x34.
    /// </summary>
    internal enum StadiumMatches : byte
    {
        FIRST,
        SECOND,
        CUP,
        EURO,
        OTHER
    }
}
