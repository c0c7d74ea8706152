/*
 * What the staff page shows and edits of a staff member beside his names and birth date: his sex
 * (the byte the person details page reads as an official's gender, at Official_SF.Gender), his
 * coaching qualifications (one byte in the staff record, at an offset from Staff_SF) and the ID
 * of his nation, which the page's nation filter compares.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal enum PersonSex : byte
    {
    }

    internal enum CoachingQualificationsEnum : byte
    {
    }

    internal static partial class Staff_SF
    {
        internal const uint CoachingQualifications = 0x14D;
    }

    internal partial class Staff
    {
        public PersonSex Sex
        {
            get { return (PersonSex)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Official_SF.Gender)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Official_SF.Gender)); }
        }

        public CoachingQualificationsEnum CoachingQualifications
        {
            get { return (CoachingQualificationsEnum)MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.CoachingQualifications)); }
            set { MemoryAccess.WriteMemoryValue((byte)value, FlagSetFactory.CreateFlagSetFromUInt(address + Staff_SF.CoachingQualifications)); }
        }

        public uint NationID => (uint)(Nation?.ID ?? 0);
    }
}
