/*
 * One language a person speaks, in the running game's memory: the language record it links and
 * how well the person speaks it. A person's spoken languages are a list of these records, read with
 * RecordArray from the person's own fields. Each property reads or writes its value at the
 * record's address plus a field offset from LanguageSpoken_SF.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static class LanguageSpoken_SF
    {
        internal const uint ID = BaseObject_SF.ID;
        internal const uint Language = 0x8;
        internal const uint Proficiency = 0xC;
    }

    internal sealed class LanguageSpoken : BaseObject
    {
        public LanguageSpoken(uint address) : base(address)
        {
        }

        public Language Language
        {
            get { return RecordLink.Read(address + LanguageSpoken_SF.Language, l => new Language(l)); }
            set { FMRTE.GetGame().WriteUInt(value.Address, address + LanguageSpoken_SF.Language); }
        }

        public byte Proficiency
        {
            get { return MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt(address + LanguageSpoken_SF.Proficiency)); }
            set { MemoryAccess.WriteMemoryValue(value, FlagSetFactory.CreateFlagSetFromUInt(address + LanguageSpoken_SF.Proficiency)); }
        }
    }
}
