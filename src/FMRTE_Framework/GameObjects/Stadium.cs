/*
 * A stadium in the running game's memory, with its stands and the kinds the stadium page offers
 * for its pitch, state and matches. Each member reads or writes at the record's address plus a
 * field offset from Stadium_SF or StadiumStand_SF; links to the city, the owning club and a nearby
 * stadium are pointers to those records, read as null where the pointer is zero, which leaves the
 * page's link buttons blank. StadiumUpgradeSchedule_SF lays out a scheduled rebuild.
 */
using System;
using System.Windows.Media;
using App2;
using FMRTE_Framework.Memory;
using FMRTE_Framework.GameObjects.Enums;

namespace FMRTE_Framework.GameObjects
{
    internal static class Stadium_SF
    {
        internal const uint Name = 0x08;
        internal const uint City = 0x0C;
        internal const uint OwnerClub = 0x10;
        internal const uint NearbyStadium = 0x14;
        internal const uint Stands = 0x18;
        internal const uint StandCount = 0x1C;
        internal const uint Constructed = 0x20;
        internal const uint LastModified = 0x24;
        internal const uint LastPitchTransformation = 0x28;
        internal const uint LatestTransformation = 0x2C;
        internal const uint PitchType = 0x30;
        internal const uint PitchDetRate = 0x31;
        internal const uint State = 0x32;
        internal const uint MainMatch = 0x33;
        internal const uint SecondaryMatch = 0x34;
        internal const uint SeatColour = 0x38;
        internal const uint AttendanceOfCapacityPC = 0x3C;
        internal const uint UpgradeSchedule = 0x44;
        internal const uint Capacity = 0x40;
    }

    internal static class StadiumStand_SF
    {
        internal const uint Name = 0x08;
        internal const uint Type = 0x0C;
    }

    internal static class StadiumUpgradeSchedule_SF
    {
        internal const uint StartDate = 0x08;
        internal const uint EndDate = 0x0C;
        internal const uint ClubAddress = 0x10;
        internal const uint Stadium = 0x14;
        internal const uint NumberOfReducedSeats = 0x18;
        internal const uint Capacity = 0x1C;
    }

    internal enum StadiumStandType : byte
    {
        None,
        Seated,
        Standing
    }

    internal sealed class Stadium : BaseObject
    {
        public Stadium(uint address) : base(address) { }

        private static PackedCode At(uint address) => FlagSetFactory.CreateFlagSetFromUInt(address);

        private DateTime ReadDate(uint field) => FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + field), FMRTE.GetGame().GetVersion() != FM_Version.FM2015);

        public string getName() => MemoryAccess.ReadString(At(address + Stadium_SF.Name), true) ?? "";

        /// <summary>
        /// Writes over the name in place; the page caps the text at the loaded name's length.
        /// </summary>
        public void setName(string name) => MemoryAccess.WriteString(At(MemoryAccess.ReadUInt32(At(address + Stadium_SF.Name))), name, getName().Length + 1);

        public City getCity() => RecordLink.Read(address + Stadium_SF.City, c => new City(c));

        public void setCity(City city) => FMRTE.GetGame().WriteUInt(city.Address, address + Stadium_SF.City);

        public Club getOwnerClub() => RecordLink.Read(address + Stadium_SF.OwnerClub, c => new Club(c));

        public void setOwnerClub(Club club) => FMRTE.GetGame().WriteUInt(club.Address, address + Stadium_SF.OwnerClub);

        public Stadium getNearbyStadium() => RecordLink.Read(address + Stadium_SF.NearbyStadium, n => new Stadium(n));

        public void setNearbyStadium(Stadium stadium) => FMRTE.GetGame().WriteUInt(stadium.Address, address + Stadium_SF.NearbyStadium);

        public DateTime getConstructed() => ReadDate(Stadium_SF.Constructed);

        public void setConstructed(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.Constructed);

        public DateTime getLastModified() => ReadDate(Stadium_SF.LastModified);

        public void setLastModified(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.LastModified);

        public DateTime getLastPitchTransformation() => ReadDate(Stadium_SF.LastPitchTransformation);

        public void setLastPitchTransformation(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.LastPitchTransformation);

        public DateTime getLatestTransformation() => ReadDate(Stadium_SF.LatestTransformation);

        public void setLatestTransformation(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + Stadium_SF.LatestTransformation);

        public PitchType getPitchType() => (PitchType)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.PitchType));

        public void setPitchType(PitchType type) => MemoryAccess.WriteMemoryValue((byte)type, At(address + Stadium_SF.PitchType));

        public PitchDeteriorationRate getPitchDetRate() => (PitchDeteriorationRate)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.PitchDetRate));

        public void setPitchDetRate(PitchDeteriorationRate rate) => MemoryAccess.WriteMemoryValue((byte)rate, At(address + Stadium_SF.PitchDetRate));

        public StadiumState State => (StadiumState)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.State));

        public void setState(StadiumState state) => MemoryAccess.WriteMemoryValue((byte)state, At(address + Stadium_SF.State));

        public StadiumMatches TypeMainMatch => (StadiumMatches)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.MainMatch));

        public void setMainMatch(StadiumMatches matches) => MemoryAccess.WriteMemoryValue((byte)matches, At(address + Stadium_SF.MainMatch));

        public StadiumMatches TypeSecondaryMatch => (StadiumMatches)MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.SecondaryMatch));

        public void setSecondaryMatch(StadiumMatches matches) => MemoryAccess.WriteMemoryValue((byte)matches, At(address + Stadium_SF.SecondaryMatch));

        public Color SeatColour => RecordColour.Read(address + Stadium_SF.SeatColour);

        public void setSeatColour(Color colour) => RecordColour.Write(colour, address + Stadium_SF.SeatColour);

        public byte getLastYearsAttendanceOfCapacityPC() => MemoryAccess.ReadMemoryByte(At(address + Stadium_SF.AttendanceOfCapacityPC));

        public int Capacity => FMRTE.GetGame().ReadInt(address + Stadium_SF.Capacity);

        public StadiumStand[] Stands => RecordArray.Read(address + Stadium_SF.Stands, address + Stadium_SF.StandCount, s => new StadiumStand(s));

        /// <summary>
        /// The stadium's scheduled rebuild; null when none is scheduled.
        /// </summary>
        public StadiumUpgradeSchedule UpgradeSchedule => RecordLink.Read(address + Stadium_SF.UpgradeSchedule, u => new StadiumUpgradeSchedule(u));
    }

    internal sealed class StadiumStand : BaseObject
    {
        public StadiumStand(uint address) : base(address) { }

        public string Name
        {
            get { return MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(address + StadiumStand_SF.Name), true) ?? ""; }
            // The editor's text box writes through here; the new text goes over the old in place.
            set { MemoryAccess.WriteString(FlagSetFactory.CreateFlagSetFromUInt(MemoryAccess.ReadUInt32(FlagSetFactory.CreateFlagSetFromUInt(address + StadiumStand_SF.Name))), value, Name.Length + 1); }
        }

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

    internal enum PitchDeteriorationRate : byte
    {
        NONE,
        SLOW,
        SLOWEST
    }

    internal enum StadiumState : byte
    {
        OK,
        EXPANDING,
        RECONSTRUCTED,
        DAMAGEDPC,
        HIGHLYDAMAGED
    }

    internal enum StadiumMatches : byte
    {
        FIRST,
        SECOND,
        CUP,
        EURO,
        OTHER
    }
}
