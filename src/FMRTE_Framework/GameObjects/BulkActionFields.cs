/*
 * The fields that the bulk action window's club and staff writers raise, lower or set: a club's
 * reputation, funds, facilities, youth, scouting, medical and fan-base values and its first
 * team's rating; a staff member's current ability and the byte and short values that the
 * window's staff pass reads, adjusts and writes back, named after the window's methods that
 * handle them. Offsets are X_SF constants.
 */
using App2;
using FMRTE_Framework.Memory;

namespace FMRTE_Framework.GameObjects
{
    internal static partial class Club_SF
    {
        /// <summary>
        /// These four fields take one byte each at consecutive offsets, 0x44 to 0x47.
        /// </summary>
        internal const uint Reputation = 0x44;
        internal const uint Funds = 0x45;
        internal const uint Facilities = 0x46;
        internal const uint Youth = 0x47;
        internal const uint Scouting = 0x48;
        /// <summary>
        /// Scouting, Medical and FanBase are read and written as four-byte ints, so their offsets
        /// step by four: 0x48, 0x4C, 0x50.
        /// </summary>
        internal const uint Medical = 0x4C;
        internal const uint FanBase = 0x50;
    }

    internal static partial class Team_SF
    {
        /// <summary>
        /// Rating is one byte on the team record, not the club record, so it is changed through a
        /// Team object.
        /// </summary>
        internal const uint Rating = 0x38;
    }

    internal static partial class Staff_SF
    {
        /// <summary>
        /// CurrentAbility and the shorts after it step by two bytes from 0x170; the byte fields
        /// from 0x17C on step by one.
        /// </summary>
        internal const uint CurrentAbility = 0x170;
        internal const uint StaffShort = 0x172;
        internal const uint StaffShortAlt = 0x174;
        internal const uint StaffShortThird = 0x176;
        internal const uint StaffByteThird = 0x178;
        internal const uint StaffPair = 0x17A;
        internal const uint StaffByte = 0x17C;
        internal const uint StaffByteAlt = 0x17D;
        internal const uint StaffByteFourth = 0x17E;
        internal const uint StaffByteSixth = 0x17F;
        internal const uint StaffByteSeventh = 0x180;
        internal const uint StaffByteEighth = 0x181;
        /// <summary>
        /// StaffByteFifth lies last in memory, after StaffByteEighth at 0x181, so the order of the
        /// names does not follow the order of the offsets.
        /// </summary>
        internal const uint StaffByteFifth = 0x182;
    }

    internal sealed partial class Club
    {
        /// <summary>
        /// Adds the field offset to the club's address and reads one byte there. Nothing is cached,
        /// so each get sees the game's current value: for a club at 0x1000, Reputation is read at
        /// 0x1044.
        /// </summary>
        private byte Byte(uint field) => MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + field));

        /// <summary>
        /// Writes the byte as given, with no range check beyond the byte type. Any bound the bulk
        /// window keeps when it raises or lowers a value must be applied before this call.
        /// </summary>
        private void SetByte(uint field, byte value) => MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + field));

        public byte Reputation { get { return Byte(Club_SF.Reputation); } set { SetByte(Club_SF.Reputation, value); } }

        public byte Funds { get { return Byte(Club_SF.Funds); } set { SetByte(Club_SF.Funds, value); } }

        public byte Facilities { get { return Byte(Club_SF.Facilities); } set { SetByte(Club_SF.Facilities, value); } }

        public byte Youth { get { return Byte(Club_SF.Youth); } set { SetByte(Club_SF.Youth, value); } }

        /// <summary>
        /// The getter reads through the game object's ReadInt and the setter writes through
        /// MemoryAccess.WriteInt32, both at the club's address plus the field offset.
        /// </summary>
        public int Scouting
        {
            get { return FMRTE.GetGame().ReadInt(address + Club_SF.Scouting); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + Club_SF.Scouting)); }
        }

        public int Medical
        {
            get { return FMRTE.GetGame().ReadInt(address + Club_SF.Medical); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + Club_SF.Medical)); }
        }

        public int FanBase
        {
            get { return FMRTE.GetGame().ReadInt(address + Club_SF.FanBase); }
            set { MemoryAccess.WriteInt32(value, FlagSetFactory.CreateFlagSetFromUInt(address + Club_SF.FanBase)); }
        }
    }

    internal sealed partial class Team
    {
        /// <summary>
        /// The setter writes the byte as given at the team's address plus 0x38.
        /// </summary>
        public byte Rating
        {
            get { return MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Team_SF.Rating)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + Team_SF.Rating)); }
        }
    }

    internal partial class Staff
    {
        /// <summary>
        /// Uses the same address sum as Club's Byte helper: a staff record at 0x2000 has
        /// CurrentAbility at 0x2170.
        /// </summary>
        private PackedCode At(uint field) => FlagSetFactory.CreateFlagSetFromUInt(address + field);

        /// <summary>
        /// Each short property covers its offset and the byte after it, and its setter stores the
        /// value as given.
        /// </summary>
        public short CurrentAbility { get { return MemoryAccess.ReadShort(At(Staff_SF.CurrentAbility)); } set { MemoryAccess.WriteShort(value, At(Staff_SF.CurrentAbility)); } }

        public short StaffShort { get { return MemoryAccess.ReadShort(At(Staff_SF.StaffShort)); } set { MemoryAccess.WriteShort(value, At(Staff_SF.StaffShort)); } }

        public short StaffShortAlt { get { return MemoryAccess.ReadShort(At(Staff_SF.StaffShortAlt)); } set { MemoryAccess.WriteShort(value, At(Staff_SF.StaffShortAlt)); } }

        public short StaffShortThird { get { return MemoryAccess.ReadShort(At(Staff_SF.StaffShortThird)); } set { MemoryAccess.WriteShort(value, At(Staff_SF.StaffShortThird)); } }

        public short StaffByteThird { get { return MemoryAccess.ReadShort(At(Staff_SF.StaffByteThird)); } set { MemoryAccess.WriteShort(value, At(Staff_SF.StaffByteThird)); } }

        public short StaffPair { get { return MemoryAccess.ReadShort(At(Staff_SF.StaffPair)); } set { MemoryAccess.WriteShort(value, At(Staff_SF.StaffPair)); } }

        /// <summary>
        /// Each byte property reads or writes the single byte at its offset, in the range 0x17C to
        /// 0x182.
        /// </summary>
        public byte StaffByte { get { return MemoryAccess.ReadMemoryByte(At(Staff_SF.StaffByte)); } set { MemoryAccess.WriteMemoryValue(value, At(Staff_SF.StaffByte)); } }

        public byte StaffByteAlt { get { return MemoryAccess.ReadMemoryByte(At(Staff_SF.StaffByteAlt)); } set { MemoryAccess.WriteMemoryValue(value, At(Staff_SF.StaffByteAlt)); } }

        public byte StaffByteFourth { get { return MemoryAccess.ReadMemoryByte(At(Staff_SF.StaffByteFourth)); } set { MemoryAccess.WriteMemoryValue(value, At(Staff_SF.StaffByteFourth)); } }

        public byte StaffByteFifth { get { return MemoryAccess.ReadMemoryByte(At(Staff_SF.StaffByteFifth)); } set { MemoryAccess.WriteMemoryValue(value, At(Staff_SF.StaffByteFifth)); } }

        public byte StaffByteSixth { get { return MemoryAccess.ReadMemoryByte(At(Staff_SF.StaffByteSixth)); } set { MemoryAccess.WriteMemoryValue(value, At(Staff_SF.StaffByteSixth)); } }

        public byte StaffByteSeventh { get { return MemoryAccess.ReadMemoryByte(At(Staff_SF.StaffByteSeventh)); } set { MemoryAccess.WriteMemoryValue(value, At(Staff_SF.StaffByteSeventh)); } }

        public byte StaffByteEighth { get { return MemoryAccess.ReadMemoryByte(At(Staff_SF.StaffByteEighth)); } set { MemoryAccess.WriteMemoryValue(value, At(Staff_SF.StaffByteEighth)); } }
    }
}
