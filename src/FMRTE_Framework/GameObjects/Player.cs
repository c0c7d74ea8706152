/*
 * One player in the running game's memory: a person with abilities, an agent, a transfer and
 * injuries, and the rating groups the player pages edit. Each group is a view on the player's own record at the group's offsets.
 */
using System;
using System.Linq;
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Player_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint FirstName = Person_SF.FirstName;
        internal const uint SecondName = Person_SF.SecondName;
        internal const uint CommonName = Person_SF.CommonName;
        internal const uint DateOfBirth = Person_SF.DateOfBirth;
        internal const uint CurrentAbility = 0x20;
        internal const uint PotentialAbility = 0x22;
        internal const uint Transfer = 0x24;
        internal const uint Agent = 0x28;
        internal const uint Injuries = 0x2C;
        internal const uint InjuryCount = 0x30;
        internal const uint Team = 0x34;
        internal const uint Contract = 0x3C;
        internal const uint Date = 0xB0;
        internal const uint Rat = 0xB4;
        internal const uint Form = 0xB6;
        internal const uint ActiveLength = 0xB8;
        internal const uint RecLevel = 0xBA;
        internal const uint forType = 0xBC;
        internal const uint TeamID = 0xBE;
        internal const uint LocID = 0xBF;
        internal const uint Health = 0xC0;
        internal const uint Height = Official_SF.Height;
        internal const uint Achievements = 0x140;
        internal const uint AchievementCount = 0x144;
        internal const uint PreviousLocIDs = 0x148;
        internal const uint PreviousLocIDCount = 0x14C;
        internal const uint OldAttributes = 0x150;
        internal const uint OldAttributeCount = 0x154;
        internal const uint NewAttributes = 0x158;
        internal const uint NewAttributeCount = 0x15C;
        internal const uint QuirkIDs = 0x160;
        internal const uint QuirkIDCount = 0x164;
        internal const uint InterestIDs = 0x168;
        internal const uint InterestIDCount = 0x16C;
        internal const uint ReserveRoles = 0x170;
        internal const uint ReserveRoleCount = 0x174;
    }

    internal partial class Player : Person
    {
        public Player(uint address) : base(address)
        {
        }

        public short CurrentAbility
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.CurrentAbility)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.CurrentAbility)); }
        }

        public short PotentialAbility
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.PotentialAbility)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.PotentialAbility)); }
        }

        /// <summary>
        /// The player's address, under the name TransferRow reads it by.
        /// </summary>
        internal uint RecordAddress => address;

        /// <summary>
        /// The record's address, which the pages look players up by.
        /// </summary>
        public uint PlayerId => address;

        public static Player GetPlayer(uint address) => new Player(address);

        public Agent PlayerAgent => RecordLink.Read(address + Player_SF.Agent, a => new Agent(a));

        /// <summary>
        /// The player's injuries, read from the game's list each time.
        /// </summary>
        public CappedList<PlayerInjury> GetPlayerInjuries() => RecordArray.ReadList(address + Player_SF.Injuries, address + Player_SF.InjuryCount, i => new PlayerInjury(i));

        /// <summary>
        /// The team the player plays for; setting it points the player's record at another team.
        /// </summary>
        public Team Team
        {
            get { return new Team(FMRTE.GetGame().ReadUInt(address + Player_SF.Team)); }
            set { FMRTE.GetGame().WriteUInt(value.Address, address + Player_SF.Team); }
        }

        public Contract Contract => RecordLink.Read(address + Player_SF.Contract, c => new Contract(c));

        /// <summary>
        /// The injury of the player's first injury record, or null when the list is empty.
        /// </summary>
        public Injury Injury => GetPlayerInjuries().FirstOrDefault()?.Injury;

        public City City
        {
            get { return RecordLink.Read(address + Official_SF.CityOfBirth, c => new City(c)); }
            set { FMRTE.GetGame().WriteUInt(value == null ? 0 : value.Address, address + Official_SF.CityOfBirth); }
        }

        public Transfer Transfer => new Transfer(FMRTE.GetGame().ReadUInt(address + Player_SF.Transfer));

        public Positions Positions => new Positions(address);

        public TechnicalAttributes TechnicalAttributes => new TechnicalAttributes(address);

        public MentalAttributes MentalAttributes => new MentalAttributes(address);

        public PhysicalAttributes PhysicalAttributes => new PhysicalAttributes(address);

        public HiddenAttributes HiddenAttributes => new HiddenAttributes(address);

        public GoalKeeperAttributes GoalKeeperAttributes => new GoalKeeperAttributes(address);
        /// <summary>
        /// The date and scalar fields that the player files (serialize, PlayerIO) carry.
        /// </summary>
        public DateTime Date
        {
            get { return FMUtils.ToDateFromFM(FMRTE.GetGame().ReadInt(address + Player_SF.Date), FMRTE.GetGame().GetVersion() != FM_Version.FM2015); }
            set { FMRTE.GetGame().WriteDateFromFM(value, address + Player_SF.Date); }
        }

        public short Rat
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Rat)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Rat)); }
        }

        public short Form
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Form)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Form)); }
        }

        public short ActiveLength
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.ActiveLength)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.ActiveLength)); }
        }

        public short RecLevel
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.RecLevel)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.RecLevel)); }
        }

        public short forType
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.forType)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.forType)); }
        }

        public byte TeamID
        {
            get { return MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.TeamID)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.TeamID)); }
        }

        public byte LocID
        {
            get { return MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.LocID)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.LocID)); }
        }
        /// <summary>
        /// The player's height in centimetres.
        /// </summary>
        public byte Height
        {
            get { return MemoryAccess.ReadByte(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Height)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Height)); }
        }

        /// <summary>
        /// The position the player is rated best at; of equal ratings the first in
        /// EnumPlayerPositions order.
        /// </summary>
        public PlayerPosition Position
        {
            get
            {
                PlayerPositionalRating best = null;
                foreach (EnumPlayerPositions position in Enum.GetValues(typeof(EnumPlayerPositions)))
                {
                    PlayerPositionalRating rating = GetPositionalRating(position);
                    if (best == null || rating.Rating > best.Rating)
                        best = rating;
                }
                return new PlayerPosition(best.EnumPlayerPositions);
            }
        }

        /// <summary>
        /// The slot a player's saved files are kept under: his ID.
        /// </summary>
        public int SlotID => ID;

        /// <summary>
        /// The player's lists that the player files carry after the scalar fields.
        /// </summary>
        public GameValueList Achievements => new GameValueList(address + Player_SF.Achievements, address + Player_SF.AchievementCount);

        public GameValueList PreviousLocIDs => new GameValueList(address + Player_SF.PreviousLocIDs, address + Player_SF.PreviousLocIDCount);

        public GameValueList OldAttributes => new GameValueList(address + Player_SF.OldAttributes, address + Player_SF.OldAttributeCount);

        public GameValueList NewAttributes => new GameValueList(address + Player_SF.NewAttributes, address + Player_SF.NewAttributeCount);

        public GameValueList QuirkIDs => new GameValueList(address + Player_SF.QuirkIDs, address + Player_SF.QuirkIDCount);

        public GameValueList InterestIDs => new GameValueList(address + Player_SF.InterestIDs, address + Player_SF.InterestIDCount);

        /// <summary>
        /// How many entries the interest list holds now, as a list-menu subscription watches it.
        /// </summary>
        public int InterestIDCount => FMRTE.GetGame().ReadInt(address + Player_SF.InterestIDCount);

        public GameValueList ReserveRoles => new GameValueList(address + Player_SF.ReserveRoles, address + Player_SF.ReserveRoleCount);

        /// <summary>
        /// The player's condition, which the small stats window shows.
        /// </summary>
        public short Health
        {
            get { return MemoryAccess.ReadShort(FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Health)); }
            set { MemoryAccess.WriteShort(value, FlagSetFactory.CreateFlagSetFromUInt(address + Player_SF.Health)); }
        }

        /// <summary>
        /// Positions keeps one rating per position under the position's own name; a position it
        /// keeps none for rates 0.
        /// </summary>
        public PlayerPositionalRating GetPositionalRating(EnumPlayerPositions position)
        {
            System.Reflection.PropertyInfo rating = typeof(Positions).GetProperty(position.ToString());
            return new PlayerPositionalRating { EnumPlayerPositions = position, Rating = rating == null ? 0 : (sbyte)rating.GetValue(Positions, null) };
        }
    }

    /// <summary>
    /// A record's list of 32-bit values: a pointer to the array and the count beside it. Adding
    /// to or clearing the list writes the array and the count back to the game; a value the
    /// game's array has no room for is not added.
    /// </summary>
    internal sealed class GameValueList : System.Collections.ObjectModel.Collection<int>
    {
        private readonly uint arrayField;
        private readonly uint countField;
        private readonly int room;

        internal GameValueList(uint arrayField, uint countField)
        {
            this.arrayField = arrayField;
            this.countField = countField;
            foreach (uint value in RecordArray.Read(arrayField, countField, v => v))
                Items.Add((int)value);
            room = Count;
        }

        protected override void InsertItem(int index, int item)
        {
            base.InsertItem(index, item);
            if (!WriteBack())
                base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            WriteBack();
        }

        private bool WriteBack() => RecordArray.Write(arrayField, countField, this.Select(v => (uint)v).ToList(), room);
    }

    /// <summary>
    /// A position as the pages print it: its code ("AMC") and its short code, the code without
    /// the side letter that ends it ("AM"; "GK" and "ST" stay as they are).
    /// </summary>
    internal sealed class PlayerPosition
    {
        public PlayerPosition(EnumPlayerPositions position)
        {
            NameCode = position.ToString();
        }

        public string NameCode { get; }

        public string ShortNameCode => NameCode.Length > 1 && "LCR".IndexOf(NameCode[NameCode.Length - 1]) >= 0 ? NameCode.Substring(0, NameCode.Length - 1) : NameCode;
    }

    /// <summary>
    /// How well a player plays one position, as a formation scores it.
    /// </summary>
    public sealed class PlayerPositionalRating
    {
        public EnumPlayerPositions EnumPlayerPositions { get; set; }

        public double Rating { get; set; }

        /// <summary>
        /// The scout report's two figures at the position: what the player is worth there now
        /// (from his current ability) and what he may become (from his potential).
        /// </summary>
        public int SquadOffer { get; set; }

        public int PersonalNotes { get; set; }
    }
}
