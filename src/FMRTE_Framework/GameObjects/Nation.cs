/*
 * Nations, continents and the places inside them as records in the running game's memory: the
 * nation's continent and agreements, a city's local region and weather, a weather's seasons, and
 * the nation's transfer preferences (with their shares and limits) and agreement entries that
 * point at a nation or continent. Each member
 * reads or writes at the record's address plus a field offset from the kind's _SF class; links to
 * other records are pointers, read as null where the pointer is zero.
 */
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Nation_SF
    {
        internal const uint Name = 0x08;
        internal const uint Continent = 0x0C;
        internal const uint Agreements = 0x10;
        internal const uint AgreementCount = 0x14;
        internal const uint Teams = 0x18;
        internal const uint TeamCount = 0x1C;
        internal const uint Tactics = 0x20;
        internal const uint NationTransferPreferences = 0x60;
        internal const uint NationTransferPreferenceCount = 0x64;
        internal const uint ContinentTransferPreferences = 0x68;
        internal const uint ContinentTransferPreferenceCount = 0x6C;
    }

    internal static class Continent_SF
    {
        internal const uint Name = 0x08;
        internal const uint Coefficients = 0x0C;
        internal const uint CoefficientCount = 0x10;
    }

    internal static class EuroCoefficient_SF
    {
        internal const uint Year = 0x08;
        internal const uint Coefficient1 = 0x0C;
    }

    internal static class Agreement_SF
    {
        internal const uint Name = 0x08;
    }

    internal static partial class City_SF
    {
        internal const uint Name = 0x08;
        internal const uint LocalRegion = 0x0C;
        internal const uint Weather = 0x10;
        internal const uint Nation = 0x14;
        internal const uint RegionIndex = 0x18;
    }

    internal static class Weather_SF
    {
        internal const uint Name = 0x08;
        internal const uint Seasons = 0x0C;
        internal const uint SeasonCount = 0x10;
    }

    internal static class Season_SF
    {
        internal const uint Name = 0x08;
    }

    internal static partial class LocalRegion_SF
    {
        internal const uint Name = 0x08;
    }

    internal static class TreatedAsUEInfo_SF
    {
        internal const uint Nation = 0x08;
        internal const uint Agreement = 0x0C;
    }

    internal static class AgreementInfo_SF
    {
        internal const uint Agreement = 0x08;
    }

    internal static class NationTransferPreference_SF
    {
        internal const uint Nation = 0x08;
        internal const uint Percent = 0x0C;
        internal const uint MaxImmigrationPercent = 0x0D;
        internal const uint PercentArrivedFree = 0x0E;
        internal const uint AttributeCap = 0x0F;
        internal const uint Modifier = 0x10;
        internal const uint TransferFee = 0x14;
        internal const uint LimitPerPlayer = 0x18;
    }

    internal static class ContinentTransferPreference_SF
    {
        internal const uint Continent = 0x08;
        internal const uint Percent = 0x0C;
        internal const uint Modifier = 0x10;
    }

    /// <summary>
    /// Reads and writes a record's name, and reads the record a pointer field links to.
    /// </summary>
    internal static class RecordLink
    {
        internal static string Name(uint field) => MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(field), true) ?? "";

        /// <summary>
        /// Writes text over the text the field points at, in place, capped at the stored length.
        /// </summary>
        internal static void WriteName(uint field, string text) => MemoryAccess.WriteString(FlagSetFactory.CreateFlagSetFromUInt(FMRTE.GetGame().ReadUInt(field)), text, Name(field).Length);

        internal static T Read<T>(uint field, System.Func<uint, T> make) where T : class
        {
            uint target = FMRTE.GetGame().ReadUInt(field);
            return target == 0 ? null : make(target);
        }
    }

    internal sealed partial class Nation : BaseObject
    {
        public Nation(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + Nation_SF.Name);

        internal uint RecordAddress => address;

        /// <summary>
        /// The name that tells nations apart in searches.
        /// </summary>
        public string IdName => Name;

        /// <summary>
        /// The name and ID under the names the staff page's nation list shows and selects by.
        /// </summary>
        public string name => Name;
        public int id => ID;

        public Continent Continent => RecordLink.Read(address + Nation_SF.Continent, c => new Continent(c));
        public Continent DefaultContinent => Continent;

        public Agreement[] Agreements => RecordArray.Read(address + Nation_SF.Agreements, address + Nation_SF.AgreementCount, a => new Agreement(a));

        /// <summary>
        /// The nation's own teams (the national sides), listed the way a club's teams are.
        /// </summary>
        public Team[] Teams => RecordArray.Read(address + Nation_SF.Teams, address + Nation_SF.TeamCount, t => new Team(t));

        public TacticalAttributes Tactics => RecordLink.Read(address + Nation_SF.Tactics, t => new TacticalAttributes(t));

        /// <summary>
        /// The nation's transfer preferences for nations and for continents, which the transfer
        /// preferences page lists, one control each.
        /// </summary>
        public System.Collections.Generic.List<NationTransferPreference> NationTransferPreferences => new System.Collections.Generic.List<NationTransferPreference>(RecordArray.Read(address + Nation_SF.NationTransferPreferences, address + Nation_SF.NationTransferPreferenceCount, p => new NationTransferPreference(p)));

        public System.Collections.Generic.List<ContinentTransferPreference> ContinentTransferPreferences => new System.Collections.Generic.List<ContinentTransferPreference>(RecordArray.Read(address + Nation_SF.ContinentTransferPreferences, address + Nation_SF.ContinentTransferPreferenceCount, p => new ContinentTransferPreference(p)));
    }

    internal sealed class Continent : BaseObject
    {
        public Continent(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + Continent_SF.Name);

        /// <summary>
        /// The continent's coefficient records, one a year, that the coefficient editor shows.
        /// </summary>
        public EuroCoefficient[] Coefficients => RecordArray.Read(address + Continent_SF.Coefficients, address + Continent_SF.CoefficientCount, c => new EuroCoefficient(c));
    }

    /// <summary>
    /// A continent's coefficient for one year; the coefficient editor's box binds to Coefficient1
    /// and writes it back when the box loses focus.
    /// </summary>
    internal sealed class EuroCoefficient : BaseObject
    {
        public EuroCoefficient(uint address) : base(address) { }

        public int Year => FMRTE.GetGame().ReadInt(address + EuroCoefficient_SF.Year);

        public float Coefficient1
        {
            get { return MemoryAccess.ReadFloat(FlagSetFactory.CreateFlagSetFromUInt(address + EuroCoefficient_SF.Coefficient1)); }
            set { MemoryAccess.WriteFloat(value, FlagSetFactory.CreateFlagSetFromUInt(address + EuroCoefficient_SF.Coefficient1)); }
        }
    }

    internal sealed class Agreement : BaseObject
    {
        public Agreement(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + Agreement_SF.Name);
    }

    internal sealed partial class City : BaseObject
    {
        public City(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + City_SF.Name);

        /// <summary>
        /// The name, as the record picker lists it.
        /// </summary>
        public override string ToString() => Name;

        public string getName() => Name;

        public LocalRegion LocalRegion => RecordLink.Read(address + City_SF.LocalRegion, r => new LocalRegion(r));

        public Weather Weather => RecordLink.Read(address + City_SF.Weather, w => new Weather(w));

        /// <summary>
        /// The nation, local region and weather links and the administrative region's index, as
        /// the city page writes them back.
        /// </summary>
        public Nation Nation => RecordLink.Read(address + City_SF.Nation, n => new Nation(n));

        public void setNation(Nation nation) => FMRTE.GetGame().WriteUInt(nation.Address, address + City_SF.Nation);

        public void setLocalRegion(LocalRegion region) => FMRTE.GetGame().WriteUInt(region.Address, address + City_SF.LocalRegion);

        public void setWeather(Weather weather) => FMRTE.GetGame().WriteUInt(weather.Address, address + City_SF.Weather);

        public sbyte RegionIndex
        {
            get { return MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(address + City_SF.RegionIndex)); }
            set { MemoryAccess.WriteSByte(value, FlagSetFactory.CreateFlagSetFromUInt(address + City_SF.RegionIndex)); }
        }
    }

    internal sealed partial class LocalRegion : BaseObject
    {
        public LocalRegion(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + LocalRegion_SF.Name);

        /// <summary>
        /// The name, as the record picker lists it.
        /// </summary>
        public override string ToString() => Name;
    }

    internal sealed class Weather : BaseObject
    {
        public Weather(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + Weather_SF.Name);

        /// <summary>
        /// The name, as the record picker lists it.
        /// </summary>
        public override string ToString() => Name;

        /// <summary>
        /// The weather's seasons, each with its own page on the weather tab.
        /// </summary>
        public System.Collections.Generic.List<Season> Seasons => new System.Collections.Generic.List<Season>(RecordArray.Read(address + Weather_SF.Seasons, address + Weather_SF.SeasonCount, s => new Season(s)));
    }

    internal sealed class Season : BaseObject
    {
        public Season(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + Season_SF.Name);
    }

    /// <summary>
    /// A nation treated as from the union, and the agreement that makes it so.
    /// </summary>
    internal sealed class TreatedAsUEInfo : BaseObject
    {
        public TreatedAsUEInfo(uint address) : base(address) { }

        public Nation Nation => RecordLink.Read(address + TreatedAsUEInfo_SF.Nation, n => new Nation(n));

        public Agreement Agreement => RecordLink.Read(address + TreatedAsUEInfo_SF.Agreement, a => new Agreement(a));
    }

    /// <summary>
    /// An entry that names an agreement, as the agreement settings control shows it.
    /// </summary>
    internal sealed class AgreementInfo : BaseObject
    {
        public AgreementInfo(uint address) : base(address) { }

        public Agreement Agreement => RecordLink.Read(address + AgreementInfo_SF.Agreement, a => new Agreement(a));
    }

    internal sealed class NationTransferPreference
    {
        private readonly uint address;

        public NationTransferPreference(uint address)
        {
            this.address = address;
        }

        public Nation Nation
        {
            get { return RecordLink.Read(address + NationTransferPreference_SF.Nation, n => new Nation(n)); }
            set { FMRTE.GetGame().WriteUInt(value.Address, address + NationTransferPreference_SF.Nation); }
        }

        /// <summary>
        /// The record's ID, which the preference controls show and edit in a text box (a two-way
        /// binding needs a setter). A BaseObject's Id is its address, so a preference is none.
        /// </summary>
        public int Id
        {
            get { return FMRTE.GetGame().ReadInt(address + BaseObject_SF.ID); }
            set { MemoryAccess.WriteInt32(value, At(BaseObject_SF.ID)); }
        }

        // The shares, limits and modifier the preference controls bind their text boxes to.
        public byte Percent { get { return MemoryAccess.ReadMemoryByte(At(NationTransferPreference_SF.Percent)); } set { MemoryAccess.WriteMemoryValue(value, At(NationTransferPreference_SF.Percent)); } }

        public byte MaxImmigrationPercent { get { return MemoryAccess.ReadMemoryByte(At(NationTransferPreference_SF.MaxImmigrationPercent)); } set { MemoryAccess.WriteMemoryValue(value, At(NationTransferPreference_SF.MaxImmigrationPercent)); } }

        public byte PercentArrivedFree { get { return MemoryAccess.ReadMemoryByte(At(NationTransferPreference_SF.PercentArrivedFree)); } set { MemoryAccess.WriteMemoryValue(value, At(NationTransferPreference_SF.PercentArrivedFree)); } }

        public byte AttributeCap { get { return MemoryAccess.ReadMemoryByte(At(NationTransferPreference_SF.AttributeCap)); } set { MemoryAccess.WriteMemoryValue(value, At(NationTransferPreference_SF.AttributeCap)); } }

        public float Modifier { get { return MemoryAccess.ReadFloat(At(NationTransferPreference_SF.Modifier)); } set { MemoryAccess.WriteFloat(value, At(NationTransferPreference_SF.Modifier)); } }

        public int TransferFee { get { return MemoryAccess.ReadInt32(At(NationTransferPreference_SF.TransferFee)); } set { MemoryAccess.WriteInt32(value, At(NationTransferPreference_SF.TransferFee)); } }

        public int LimitPerPlayer { get { return MemoryAccess.ReadInt32(At(NationTransferPreference_SF.LimitPerPlayer)); } set { MemoryAccess.WriteInt32(value, At(NationTransferPreference_SF.LimitPerPlayer)); } }

        private PackedCode At(uint field) => FlagSetFactory.CreateFlagSetFromUInt(address + field);
    }

    internal sealed class ContinentTransferPreference
    {
        private readonly uint address;

        public ContinentTransferPreference(uint address)
        {
            this.address = address;
        }

        public Continent Continent
        {
            get { return RecordLink.Read(address + ContinentTransferPreference_SF.Continent, c => new Continent(c)); }
            set { FMRTE.GetGame().WriteUInt(value.Address, address + ContinentTransferPreference_SF.Continent); }
        }

        /// <summary>
        /// The record's ID, shown and edited in the control's text box as the nation one's is.
        /// </summary>
        public int Id
        {
            get { return FMRTE.GetGame().ReadInt(address + BaseObject_SF.ID); }
            set { MemoryAccess.WriteInt32(value, At(BaseObject_SF.ID)); }
        }

        public byte Percent { get { return MemoryAccess.ReadMemoryByte(At(ContinentTransferPreference_SF.Percent)); } set { MemoryAccess.WriteMemoryValue(value, At(ContinentTransferPreference_SF.Percent)); } }

        public float Modifier { get { return MemoryAccess.ReadFloat(At(ContinentTransferPreference_SF.Modifier)); } set { MemoryAccess.WriteFloat(value, At(ContinentTransferPreference_SF.Modifier)); } }

        private PackedCode At(uint field) => FlagSetFactory.CreateFlagSetFromUInt(address + field);
    }
}
