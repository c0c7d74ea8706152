/*
 * One player in the running game's memory: a person with abilities and the rating groups the
 * player pages edit. Each group is a view on the player's own record at the group's offsets.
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

        public Positions Positions => new Positions(address);

        public TechnicalAttributes TechnicalAttributes => new TechnicalAttributes(address);

        public MentalAttributes MentalAttributes => new MentalAttributes(address);

        public PhysicalAttributes PhysicalAttributes => new PhysicalAttributes(address);

        public HiddenAttributes HiddenAttributes => new HiddenAttributes(address);

        public GoalKeeperAttributes GoalKeeperAttributes => new GoalKeeperAttributes(address);
    }
}
