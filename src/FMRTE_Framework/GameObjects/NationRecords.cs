/*
 * The parts of nations, teams, regions, media sources and competitions that the nation, region,
 * media and prize pages read and write: a nation's tax rules, a team's popularity,
 * a region's nation and language, a media source's linked sources and items, a competition's prize
 * money by final place. Each member reads or writes at the record's address plus a field offset
 * from the kind's _SF class; lists are a pointer to an array of record pointers and a count.
 */
using System.Collections.Generic;
using App2;

namespace FMRTE_Framework.GameObjects
{
    static partial class Nation_SF
    {
        internal const uint TaxRules = 0x30;
        internal const uint TaxRuleCount = 0x34;
    }

    static partial class Team_SF
    {
        internal const uint Popularity = 0x34;
    }

    static partial class LocalRegion_SF
    {
        internal const uint Nation = 0x0C;
        internal const uint Language = 0x10;
        internal const uint RegionName = 0x14;
    }

    static partial class MediaSource_SF
    {
        internal const uint Sources = 0x14;
        internal const uint SourceCount = 0x18;
        internal const uint Items = 0x1C;
        internal const uint ItemCount = 0x20;
    }

    static partial class League_SF
    {
        internal const uint Prizes = 0x2C;
        internal const uint PrizeCount = 0x30;
    }

    sealed partial class Nation
    {
        /// <summary>
        /// The nation's tax rules, one record each, that the tax page lists.
        /// </summary>
        public List<TaxRule> TaxRules => new List<TaxRule>(RecordArray.Read(address + Nation_SF.TaxRules, address + Nation_SF.TaxRuleCount, t => new TaxRule(t)));
    }

    /// <summary>
    /// One of a nation's tax rules; the tax page's grid shows the record's own columns.
    /// </summary>
    internal sealed class TaxRule : BaseObject
    {
        public TaxRule(uint address) : base(address) { }
    }

    sealed partial class Team
    {
        /// <summary>
        /// Shown in brackets after the team's name in the nation page's team list.
        /// </summary>
        public sbyte popularity => MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + Team_SF.Popularity));
    }

    sealed partial class LocalRegion
    {
        public Nation Nation => RecordLink.Read(address + LocalRegion_SF.Nation, n => new Nation(n));

        public Language Language => RecordLink.Read(address + LocalRegion_SF.Language, l => new Language(l));

        /// <summary>
        /// The region's text that the region page's description box binds to and writes back.
        /// </summary>
        public string RegionName
        {
            get { return RecordLink.Name(address + LocalRegion_SF.RegionName); }
            set { RecordLink.WriteName(address + LocalRegion_SF.RegionName, value); }
        }
    }

    sealed partial class MediaSource
    {
        /// <summary>
        /// The media sources this one is linked with, each a button on the media page.
        /// </summary>
        public MediaSource[] Sources => RecordArray.Read(address + MediaSource_SF.Sources, address + MediaSource_SF.SourceCount, s => new MediaSource(s));

        /// <summary>
        /// The records the source covers.
        /// </summary>
        public BaseObject[] Items => RecordArray.Read(address + MediaSource_SF.Items, address + MediaSource_SF.ItemCount, i => new BaseObject(i));
    }

    sealed partial class League
    {
        /// <summary>
        /// The prize money for each final place, first place first: one 32-bit amount a place in
        /// an array the record points at.
        /// </summary>
        public List<LeaguePrize> Prizes
        {
            get
            {
                uint array = FMRTE.GetGame().ReadUInt(address + League_SF.Prizes);
                int count = FMRTE.GetGame().ReadInt(address + League_SF.PrizeCount);
                List<LeaguePrize> prizes = new List<LeaguePrize>();
                for (int i = 0; i < count; i++)
                    prizes.Add(new LeaguePrize(i + 1, array + 4 * (uint)i));
                return prizes;
            }
        }
    }

    /// <summary>
    /// One row of a competition's prize money: the final place and the amount, which an edit in
    /// the prize grid writes straight to the game.
    /// </summary>
    internal sealed class LeaguePrize
    {
        private readonly uint amount;

        public LeaguePrize(int rank, uint field)
        {
            Rank = rank;
            amount = field;
        }

        public int Rank { get; }

        public int Prize
        {
            get { return FMRTE.GetGame().ReadInt(amount); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(amount)); }
        }
    }

    /// <summary>
    /// How developed a nation is, as the nation page's list offers it.
    /// </summary>
    internal enum CountryDevelopment : byte
    {
        None,
        Developing,
        Developed
    }

    internal enum CountryImportance : byte
    {
        None,
        Low,
        Medium,
        High
    }

    /// <summary>
    /// How a player comes to gain a nation's nationality.
    /// </summary>
    internal enum GainNationalityType : byte
    {
        Migrants,
        Naturalization
    }
}
