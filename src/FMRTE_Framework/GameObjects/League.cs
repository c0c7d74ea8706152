/*
 * Competitions, awards and media sources as records in the running game's memory, and the
 * fields of a currency record that its validity check reads. Each member reads or writes at the
 * record's address plus a field offset from the kind's _SF class. Colours are four bytes, red,
 * green, blue and alpha; dates are in the game's packed format.
 */
using System;
using System.Windows.Media;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class League_SF
    {
        internal const uint Name = 0x08;
        internal const uint Begin = 0x0C;
        internal const uint End = 0x10;
        internal const uint Stage = 0x14;
        internal const uint PrizeFirstPlace = 0x18;
        internal const uint WinterBallColor = 0x1C;
        internal const uint BackgroundColor = 0x20;
        internal const uint ForegroundColor = 0x24;
        internal const uint TrimColor = 0x28;
    }

    internal static class Award_SF
    {
        internal const uint Name = 0x08;
        internal const uint Nation = 0x0C;
        internal const uint Continent = 0x10;
        internal const uint Competition = 0x14;
        internal const uint Year = 0x18;
        internal const uint Date = 0x1C;
        internal const uint Score = 0x20;
    }

    internal static partial class MediaSource_SF
    {
        internal const uint Name = 0x08;
        internal const uint Path = 0x0C;
        internal const uint Style = 0x10;
        internal const uint Scope = 0x11;
        internal const uint Period = 0x12;
    }

    internal static class GameCurrency_SF
    {
        internal const uint IDX = 0x1C;
        internal const uint Count = 0x20;
    }

    internal static class RecordColour
    {
        internal static Color Read(uint field)
        {
            uint rgba = FMRTE.GetGame().ReadUInt(field);
            return Color.FromArgb((byte)(rgba >> 24), (byte)rgba, (byte)(rgba >> 8), (byte)(rgba >> 16));
        }

        internal static void Write(Color colour, uint field) => FMRTE.GetGame().WriteUInt((uint)(colour.R | colour.G << 8 | colour.B << 16 | colour.A << 24), field);
    }

    internal sealed partial class League : BaseObject
    {
        public League(uint address) : base(address) { }

        private bool DaysFirst => FMRTE.GetGame().GetVersion() != FM_Version.FM2015;

        public string Name => RecordLink.Name(address + League_SF.Name);

        /// <summary>
        /// The name, as the record picker lists it.
        /// </summary>
        public override string ToString() => Name;

        public DateTime Begin
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + League_SF.Begin), DaysFirst); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + League_SF.Begin); }
        }

        public DateTime End
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + League_SF.End), DaysFirst); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + League_SF.End); }
        }

        public byte Stage => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + League_SF.Stage));

        /// <summary>
        /// Bound to the page's text box, which writes each edit straight through.
        /// </summary>
        public int PrizeFirstPlace
        {
            get { return FMRTE.GetGame().ReadInt(address + League_SF.PrizeFirstPlace); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + League_SF.PrizeFirstPlace)); }
        }

        public Color WinterBallColor
        {
            get { return RecordColour.Read(address + League_SF.WinterBallColor); }
            set { RecordColour.Write(value, address + League_SF.WinterBallColor); }
        }

        public Color BackgroundColor
        {
            get { return RecordColour.Read(address + League_SF.BackgroundColor); }
            set { RecordColour.Write(value, address + League_SF.BackgroundColor); }
        }

        public Color ForegroundColor
        {
            get { return RecordColour.Read(address + League_SF.ForegroundColor); }
            set { RecordColour.Write(value, address + League_SF.ForegroundColor); }
        }

        public Color TrimColor
        {
            get { return RecordColour.Read(address + League_SF.TrimColor); }
            set { RecordColour.Write(value, address + League_SF.TrimColor); }
        }
    }

    internal sealed class Award : BaseObject
    {
        public Award(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + Award_SF.Name);

        /// <summary>
        /// The nation, continent and competition the award belongs to; null where it has none.
        /// </summary>
        public Nation Nation
        {
            get { return RecordLink.Read(address + Award_SF.Nation, n => new Nation(n)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Award_SF.Nation); }
        }

        public Continent Continent
        {
            get { return RecordLink.Read(address + Award_SF.Continent, c => new Continent(c)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Award_SF.Continent); }
        }

        public League Competition
        {
            get { return RecordLink.Read(address + Award_SF.Competition, l => new League(l)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Award_SF.Competition); }
        }

        /// <summary>
        /// The year the award was first given, the date it is given on and its score, that the
        /// award page shows.
        /// </summary>
        public short Year => MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Award_SF.Year));

        public DateTime Date => FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Award_SF.Date), FMRTE.GetGame().GetVersion() != FM_Version.FM2015);

        public int Score => FMRTE.GetGame().ReadInt(address + Award_SF.Score);
    }

    internal sealed partial class MediaSource : BaseObject
    {
        public MediaSource(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + MediaSource_SF.Name);

        public string Path => RecordLink.Name(address + MediaSource_SF.Path);

        /// <summary>
        /// The three kinds the media page offers in its dropdowns and writes back on save.
        /// </summary>
        public MediaStyle Style
        {
            get { return (MediaStyle)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + MediaSource_SF.Style)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + MediaSource_SF.Style)); }
        }

        public MediaScope Scope
        {
            get { return (MediaScope)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + MediaSource_SF.Scope)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + MediaSource_SF.Scope)); }
        }

        public MediaPeriod Period
        {
            get { return (MediaPeriod)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + MediaSource_SF.Period)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + MediaSource_SF.Period)); }
        }
    }

    /// <summary>
    /// A media source's style, scope and period, one byte each in the record; the media page
    /// fills its dropdowns with every value of each.
    /// </summary>
    internal enum MediaStyle : byte
    {
        Tabloid,
        Broadsheet,
        Specialist
    }

    internal enum MediaScope : byte
    {
        Local,
        Regional,
        National,
        Continental,
        Worldwide
    }

    internal enum MediaPeriod : byte
    {
        Daily,
        Weekly,
        Monthly
    }

    sealed partial class GameCurrency
    {
        /// <summary>
        /// The record's place in the game's currency table, which a loaded record also holds as
        /// its ID.
        /// </summary>
        public int IDX => FMRTE.GetGame().ReadInt(address + GameCurrency_SF.IDX);

        /// <summary>
        /// How many nations use the currency; an unused slot holds none.
        /// </summary>
        public int Count => FMRTE.GetGame().ReadInt(address + GameCurrency_SF.Count);
    }
}
