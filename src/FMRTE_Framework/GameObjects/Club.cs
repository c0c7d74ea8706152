/*
 * A club in the running game's memory and the records that hang off it: its teams, kits, debts,
 * wage contributions and affiliations. Each member reads or writes at the record's address plus a
 * field offset from the kind's _SF class; links to other records are pointers, and lists are a
 * pointer to an array of record pointers with a count beside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Club_SF
    {
        internal const uint Name = 0x08;
        internal const uint ShortName = 0x0C;
        internal const uint LongName = 0x10;
        internal const uint Nation = 0x14;
        internal const uint Teams = 0x18;
        internal const uint TeamCount = 0x1C;
        internal const uint Level = 0x20;
        internal const uint UIDAffiliationType = 0x24;
        internal const uint Kits = 0x28;
        internal const uint KitCount = 0x2C;
        internal const uint Affiliations = 0x30;
        internal const uint AffiliationCount = 0x34;
        internal const uint Tactics = 0x38;
    }

    internal static partial class Team_SF
    {
        internal const uint Club = 0x08;
        internal const uint Stadium = 0x0C;
        internal const uint Leagues = 0x10;
        internal const uint LeagueCount = 0x14;
        internal const uint Manager = 0x18;
        internal const uint Players = 0x1C;
        internal const uint PlayerCount = 0x20;
        internal const uint Level = 0x24;
        internal const uint State = 0x28;
    }

    internal static class KitAndColours_SF
    {
        internal const uint KitType = 0x08;
        internal const uint Number = 0x09;
        internal const uint PrimaryColour = 0x0C;
        internal const uint PrimaryColour2 = 0x10;
        internal const uint GkLineColour = 0x14;
    }

    internal static class ClubDebt_SF
    {
        internal const uint DebtAmount = 0x08;
        internal const uint LoanType = 0x0C;
        internal const uint DebtDueDate = 0x10;
    }

    internal static class WageContribution_SF
    {
        internal const uint Club = 0x08;
        internal const uint FooClub = 0x0C;
        internal const uint Percentage = 0x10;
        internal const uint TillDateOrEntry = 0x14;
        internal const uint Participant = 0x18;
    }

    /// <summary>
    /// Reads a record's list: a pointer to an array of record pointers, and the count beside it.
    /// </summary>
    internal static class RecordArray
    {
        internal static T[] Read<T>(uint arrayField, uint countField, Func<uint, T> make)
        {
            uint array = FMRTE.GetGame().ReadUInt(arrayField);
            T[] items = new T[Math.Max(FMRTE.GetGame().ReadInt(countField), 0)];
            for (int i = 0; i < items.Length; i++)
                items[i] = make(FMRTE.GetGame().ReadUInt(array + 4 * (uint)i));
            return items;
        }

        /// <summary>
        /// The list as the pages keep it, capped at the entries the game's array was read with.
        /// </summary>
        internal static App2.CappedList<T> ReadList<T>(uint arrayField, uint countField, Func<uint, T> make)
        {
            T[] items = Read(arrayField, countField, make);
            App2.CappedList<T> list = new App2.CappedList<T>(items.Length);
            list.AddRange(items);
            return list;
        }

        /// <summary>
        /// Writes the values (record addresses or numbers) into the record's array and the count
        /// beside it, only when they fit in room, the entries the array was read with; gives
        /// whether they were written.
        /// </summary>
        internal static bool Write(uint arrayField, uint countField, IList<uint> values, int room)
        {
            if (values.Count > room)
                return false;
            uint array = FMRTE.GetGame().ReadUInt(arrayField);
            for (int i = 0; i < values.Count; i++)
                FMRTE.GetGame().WriteUInt(values[i], array + 4 * (uint)i);
            MemoryAccess.WriteInt32(values.Count, FlagSetFactory.CreateFlagSetFromUInt(countField));
            return true;
        }
    }

    /// <summary>
    /// A record's list as read from the game, whose additions and removals can be written back:
    /// the pointer array is rewritten from the list and the count beside it set to the list's,
    /// while the list fits in the entries the array was read with.
    /// </summary>
    internal sealed class RecordLinks<T> : List<T> where T : BaseObject
    {
        private readonly uint arrayField;
        private readonly uint countField;
        private readonly int room;

        internal RecordLinks(uint arrayField, uint countField, Func<uint, T> make) : base(RecordArray.Read(arrayField, countField, make))
        {
            this.arrayField = arrayField;
            this.countField = countField;
            room = Count;
        }

        /// <summary>
        /// Adds item to the list and, when toGame is set, to the record's list in the game; where
        /// the game's array has no room for it, it is added to neither. Gives whether it was added.
        /// </summary>
        public bool Add(T item, bool toGame)
        {
            Add(item);
            if (toGame && !WriteBack())
            {
                RemoveAt(Count - 1);
                return false;
            }
            return true;
        }

        public new bool Remove(T item)
        {
            bool removed = base.Remove(item);
            if (removed)
                WriteBack();
            return removed;
        }

        private bool WriteBack() => RecordArray.Write(arrayField, countField, ConvertAll(r => r.Address), room);
    }

    internal sealed partial class Club : BaseObject
    {
        public Club(uint address) : base(address) { }

        public string Name => RecordLink.Name(address + Club_SF.Name);

        /// <summary>
        /// The name, and the record's address as the link that two club references are compared
        /// by, in the form the stadium and contribution pages call them.
        /// </summary>
        public string getName() => Name;

        public uint getLink() => address;

        public string ShortName => RecordLink.Name(address + Club_SF.ShortName);

        public string LongName => RecordLink.Name(address + Club_SF.LongName);

        /// <summary>
        /// The name that tells clubs apart in searches: the long name where the club has one.
        /// </summary>
        public string IdName => LongName.Length > 0 ? LongName : Name;

        /// <summary>
        /// The ID under the name the player lists match staff and players by.
        /// </summary>
        public int ClubId => ID;

        public Nation Nation => RecordLink.Read(address + Club_SF.Nation, n => new Nation(n));

        public TacticalAttributes Tactics => RecordLink.Read(address + Club_SF.Tactics, t => new TacticalAttributes(t));

        public Team[] Teams => RecordArray.Read(address + Club_SF.Teams, address + Club_SF.TeamCount, t => new Team(t));

        /// <summary>
        /// The competition the club's first team plays in, by name, that the club list of a
        /// notification groups and sorts the clubs by; none for a club with no team or competition.
        /// </summary>
        public string Division => Teams.FirstOrDefault()?.Leagues.FirstOrDefault()?.Name;

        public uint Level
        {
            get { return FMRTE.GetGame().ReadUInt(address + Club_SF.Level); }
            set { FMRTE.GetGame().WriteUInt(value, address + Club_SF.Level); }
        }

        public int UIDAffiliationType => FMRTE.GetGame().ReadInt(address + Club_SF.UIDAffiliationType);

        /// <summary>
        /// The name, as the notification descriptions show a watched club.
        /// </summary>
        public override string ToString() => Name;

        public RecordLinks<Affiliation> Affiliations => new RecordLinks<Affiliation>(address + Club_SF.Affiliations, address + Club_SF.AffiliationCount, a => new Affiliation(a));

        /// <summary>
        /// Whether the club's custom kits are switched on in the program's settings, kept in the
        /// settings file (path), and switching them on or off there.
        /// </summary>
        public bool AreCustomKitsAdded(string path) => ConfigFileLoader.LoadConfig(path).CustomKitClubs.Contains(ID);

        public void SetCustomKitsAdded(string path, bool added)
        {
            Settings.Config config = AppPaths.Configuration;
            config.CustomKitClubs.Remove(ID);
            if (added)
                config.CustomKitClubs.Add(ID);
            config.Save(path);
        }

        public List<KitAndColours> KitsAndColours => new List<KitAndColours>(RecordArray.Read(address + Club_SF.Kits, address + Club_SF.KitCount, k => new KitAndColours(k)));
    }

    internal sealed partial class Team : BaseObject
    {
        public Team(uint address) : base(address) { }

        public Club Club => new Club(FMRTE.GetGame().ReadUInt(address + Team_SF.Club));

        /// <summary>
        /// A team goes by its club's name.
        /// </summary>
        public string Name => Club.Name;

        public Stadium Stadium
        {
            get { return RecordLink.Read(address + Team_SF.Stadium, s => new Stadium(s)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Team_SF.Stadium); }
        }

        public League[] Leagues => RecordArray.Read(address + Team_SF.Leagues, address + Team_SF.LeagueCount, l => new League(l));

        /// <summary>
        /// Puts the incoming player in the outgoing player's place in the team's list of players.
        /// </summary>
        public void ReplacePlayer(Player outgoing, Player incoming)
        {
            uint array = FMRTE.GetGame().ReadUInt(address + Team_SF.Players);
            int count = FMRTE.GetGame().ReadInt(address + Team_SF.PlayerCount);
            for (uint i = 0; i < count; i++)
            {
                if (FMRTE.GetGame().ReadUInt(array + 4 * i) == outgoing.Address)
                    FMRTE.GetGame().WriteUInt(incoming.Address, array + 4 * i);
            }
        }

        /// <summary>
        /// The address of the person who manages the team (a staff member or a human gamer).
        /// </summary>
        public uint GetManagerId() => FMRTE.GetGame().ReadUInt(address + Team_SF.Manager);

        public Player[] Players => RecordArray.Read(address + Team_SF.Players, address + Team_SF.PlayerCount, p => new Player(p));

        public uint Level => FMRTE.GetGame().ReadUInt(address + Team_SF.Level);

        public uint State => FMRTE.GetGame().ReadUInt(address + Team_SF.State);
    }

    internal enum KitTypes : byte
    {
        HomeKit,
        AwayKit,
        ThirdKit,
        GKHome,
        GKAway
    }

    internal sealed class KitAndColours : BaseObject
    {
        public KitAndColours(uint address) : base(address) { }

        public KitTypes KitType => (KitTypes)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + KitAndColours_SF.KitType));

        public byte Number => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + KitAndColours_SF.Number));

        /// <summary>
        /// The kit's two main colours and its goalkeeper line colour, that the kit preview paints.
        /// </summary>
        public System.Windows.Media.Color PrimaryColour => RecordColour.Read(address + KitAndColours_SF.PrimaryColour);

        public System.Windows.Media.Color PrimaryColour2 => RecordColour.Read(address + KitAndColours_SF.PrimaryColour2);

        public System.Windows.Media.Color GkLineColour => RecordColour.Read(address + KitAndColours_SF.GkLineColour);
    }

    internal enum MoneyLoanedFrom : byte
    {
        Unknown,
        Bank,
        FinancialInstitute,
        PrivateInvestor,
        Bond,
        BondInvestor,
        Owner,
        Other
    }

    internal sealed class ClubDebt : BaseObject
    {
        public ClubDebt(uint address) : base(address) { }

        public int DebtAmount
        {
            get { return FMRTE.GetGame().ReadInt(address + ClubDebt_SF.DebtAmount); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + ClubDebt_SF.DebtAmount)); }
        }

        public MoneyLoanedFrom LoanType => (MoneyLoanedFrom)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + ClubDebt_SF.LoanType));

        public DateTime DebtDueDate => FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + ClubDebt_SF.DebtDueDate), FMRTE.GetGame().GetVersion() != FM_Version.FM2015);
    }

    internal sealed class WageContribution : BaseObject
    {
        public WageContribution(uint address) : base(address) { }

        public Club getClub() => new Club(FMRTE.GetGame().ReadUInt(address + WageContribution_SF.Club));

        public void setClub(Club club) => FMRTE.GetGame().WriteUInt(club.Address, address + WageContribution_SF.Club);

        /// <summary>
        /// The other club of the contribution, the one that is not paying.
        /// </summary>
        public Club getFooClub() => new Club(FMRTE.GetGame().ReadUInt(address + WageContribution_SF.FooClub));

        public void setFooClub(Club club) => FMRTE.GetGame().WriteUInt(club.Address, address + WageContribution_SF.FooClub);

        /// <summary>
        /// The player whose wage the contribution pays.
        /// </summary>
        public Player getParticipant() => new Player(FMRTE.GetGame().ReadUInt(address + WageContribution_SF.Participant));

        public void setParticipant(Player player) => FMRTE.GetGame().WriteUInt(player.Address, address + WageContribution_SF.Participant);

        public int getPercentage() => FMRTE.GetGame().ReadInt(address + WageContribution_SF.Percentage);

        public void setPercentage(int percentage) => MemoryAccess.WriteInt32(percentage, FlagSetFactory.CreateFlagSetFromUInt(address + WageContribution_SF.Percentage));

        public DateTime getTillDateOrEntry() => FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + WageContribution_SF.TillDateOrEntry), FMRTE.GetGame().GetVersion() != FM_Version.FM2015);

        public void setTillDateOrEntry(DateTime date) => FMRTE.GetGame().WriteDateFromFM(date, address + WageContribution_SF.TillDateOrEntry);
    }

    internal static class SupportersProfile_SF
    {
        internal const uint TransferMoneyRate = 0x08;
        internal const uint TransferExperienceMulti = 0x0C;
        internal const uint PreferedMinAge = 0x10;
        internal const uint PreferedMaxAge = 0x11;
        internal const uint PreferedBestAge = 0x12;
    }

    /// <summary>
    /// What a club's supporters look for in signings: how much the fee and the player's
    /// experience weigh, and the ages they prefer. The supporters page binds its boxes to these.
    /// </summary>
    internal sealed class SupportersProfile : BaseObject
    {
        public SupportersProfile(uint address) : base(address) { }

        private PackedCode At(uint field) => FlagSetFactory.CreateFlagSetFromUInt(address + field);

        public float TransferMoneyRate
        {
            get { return MemoryAccess.ReadFloat(At(SupportersProfile_SF.TransferMoneyRate)); }
            set { MemoryAccess.WriteFloat(value, At(SupportersProfile_SF.TransferMoneyRate)); }
        }

        public float TransferExperienceMulti
        {
            get { return MemoryAccess.ReadFloat(At(SupportersProfile_SF.TransferExperienceMulti)); }
            set { MemoryAccess.WriteFloat(value, At(SupportersProfile_SF.TransferExperienceMulti)); }
        }

        public byte PreferedMinAge
        {
            get { return MemoryAccess.ReadMemoryByte(At(SupportersProfile_SF.PreferedMinAge)); }
            set { MemoryAccess.WriteMemoryValue(value, At(SupportersProfile_SF.PreferedMinAge)); }
        }

        public byte PreferedMaxAge
        {
            get { return MemoryAccess.ReadMemoryByte(At(SupportersProfile_SF.PreferedMaxAge)); }
            set { MemoryAccess.WriteMemoryValue(value, At(SupportersProfile_SF.PreferedMaxAge)); }
        }

        public byte PreferedBestAge
        {
            get { return MemoryAccess.ReadMemoryByte(At(SupportersProfile_SF.PreferedBestAge)); }
            set { MemoryAccess.WriteMemoryValue(value, At(SupportersProfile_SF.PreferedBestAge)); }
        }
    }

    internal static class Affiliation_SF
    {
        internal const uint ParentClub = 0x08;
        internal const uint AffiliatedClub = 0x0C;
        internal const uint ParentUid = 0x10;
        internal const uint Type = 0x14;
        internal const uint Benefits = 0x18;
    }

    internal sealed class Affiliation : BaseObject
    {
        public Affiliation(uint address) : base(address) { }

        /// <summary>
        /// The parent club and the affiliated club of the link, the parent's affiliation Id that a
        /// club's UIDAffiliationType is matched with, the link's kind and what it gives.
        /// </summary>
        public Club ParentClub => RecordLink.Read(address + Affiliation_SF.ParentClub, c => new Club(c));

        public Club AffiliatedClub => RecordLink.Read(address + Affiliation_SF.AffiliatedClub, c => new Club(c));

        public int ParentUid => FMRTE.GetGame().ReadInt(address + Affiliation_SF.ParentUid);

        public FMRTE_GUI.Pages.AffiliationType Type => (FMRTE_GUI.Pages.AffiliationType)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Affiliation_SF.Type));

        public FMRTE_GUI.Pages.Benefits Benefits => (FMRTE_GUI.Pages.Benefits)FMRTE.GetGame().ReadInt(address + Affiliation_SF.Benefits);
    }

    internal sealed class Finances : BaseObject
    {
        public Finances(uint address) : base(address) { }
    }

    /// <summary>
    /// A club's row in a competition's table.
    /// </summary>
    internal sealed class Standing : BaseObject
    {
        public Standing(uint address) : base(address) { }
    }

    /// <summary>
    /// A staff member's coaching job at a club.
    /// </summary>
    internal sealed partial class CoachesAssignment : BaseObject
    {
        public CoachesAssignment(uint address) : base(address) { }
    }
}

namespace FMRTE_GUI.Pages
{
    /// <summary>
    /// How a club in the affiliation list is linked to the club on the page.
    /// </summary>
    internal enum AffType
    {
        MainParent,
        BaseParent,
        Affiliate
    }
}
