/*
 * One player in the running game's memory: a person with abilities, an agent, a transfer and
 * injuries, and the rating groups the player pages edit. Each group is a view on the player's own record at the group's offsets.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static class Player_SF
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
        internal const uint City = 0xA4;
        internal const uint Languages = Person_SF.Languages;
        internal const uint LanguageCount = Person_SF.LanguageCount;
    }

    internal class Player : Person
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
        internal uint c48db5a7083b781b2026a905364de377b => address;

        /// <summary>
        /// The record's address, which the pages look players up by.
        /// </summary>
        public uint PlayerId => address;

        public static Player GetPlayer(uint address) => new Player(address);

        public Agent PlayerAgent => new Agent(FMRTE.GetGame().ReadUInt(address + Player_SF.Agent));

        /// <summary>
        /// The player's injuries, read from the game's list each time.
        /// </summary>
        public CappedList<PlayerInjury> GetPlayerInjuries()
        {
            PlayerInjury[] injuries = RecordArray.Read(address + Player_SF.Injuries, address + Player_SF.InjuryCount, i => new PlayerInjury(i));
            CappedList<PlayerInjury> list = new CappedList<PlayerInjury>(injuries.Length);
            list.AddRange(injuries);
            return list;
        }

        /// <summary>
        /// The injury of the player's first injury record, or null when the list is empty.
        /// </summary>
        public Injury Injury
        {
            get
            {
                PlayerInjury[] injuries = RecordArray.Read(address + Player_SF.Injuries, address + Player_SF.InjuryCount, i => new PlayerInjury(i));
                return injuries.Length > 0 ? injuries[0].Injury : null;
            }
        }

        public City City => RecordLink.Read(address + Player_SF.City, c => new City(c));

        public Transfer Transfer => new Transfer(FMRTE.GetGame().ReadUInt(address + Player_SF.Transfer));

        public Positions Positions => new Positions(address);

        public TechnicalAttributes TechnicalAttributes => new TechnicalAttributes(address);

        public MentalAttributes MentalAttributes => new MentalAttributes(address);

        public PhysicalAttributes PhysicalAttributes => new PhysicalAttributes(address);

        public HiddenAttributes HiddenAttributes => new HiddenAttributes(address);

        public GoalKeeperAttributes GoalKeeperAttributes => new GoalKeeperAttributes(address);
    }
}
