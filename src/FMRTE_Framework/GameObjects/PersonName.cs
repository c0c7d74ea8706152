/*
 * Reads and writes one person's name record in game memory at fixed offsets from Pointer: a
 * fixed-width name string, a region and a nation. Each getter reads a packed code at its field's
 * offset and either returns a fallback object or resolves the decoded code through a lookup. Each
 * setter writes a reference or string back at that same offset.
 */
using System.Linq;
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal sealed class PersonName : BaseObject
    {
        internal PersonName(uint baseAddress) : base(baseAddress) { }

        internal string PaddedName
        {
            get
            {
                return MemoryAccess.ReadString(FlagSetFactory.CreateFlagSetFromUInt(Pointer + ByteConstants.ByteValue01), IntConstants.Get(44264) != 0);
            }
            set
            {
                // The stored string is read first so its length fixes the field width, e.g. stored
                // "Smith" with new value "Li" gives "Li   ", five characters, written with length
                // 5.
                var current = PaddedName;
                int length = current.Length;
                if (length > IntConstants.Get(44268))
                {
                    value = value.PadRight(current.Length);
                    MemoryAccess.WriteString(FlagSetFactory.CreateFlagSetFromUInt(Pointer + ByteConstants.ByteValue01), value, length);
                }
            }
        }

        internal LocalRegion Region
        {
            get
            {
                var code = MemoryAccess.ReadPackedCode(FlagSetFactory.CreateFlagSetFromUInt(Pointer + ByteConstants.ByteValue02));
                // Whether the code is flagged, as 0 or 1, is compared to a configured constant to
                // choose the fallback region instead of a lookup.
                if ((code.IsFlagged() ? 1 : 0) == IntConstants.Get(44272)) return LocalRegionHolder.Region;
                return LocalRegionAtAddress.Lookup(FlagSetReader.ReadFlagSetValue(code));
            }
            set
            {
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(value, NoBaseObject.Value))
                    MemoryAccess.WritePointer(FlagSetFactory.CreateFlagSetFromUInt(value.Pointer), FlagSetFactory.CreateFlagSetFromUInt(Pointer + ByteConstants.ByteValue02));
            }
        }

        internal Nation Nation
        {
            get
            {
                var code = MemoryAccess.ReadPackedCode(FlagSetFactory.CreateFlagSetFromUInt(Pointer + ByteConstants.ByteValue03));
                // The same flag test as Region, against its own constant, chooses the fallback
                // nation.
                if ((code.IsFlagged() ? 1 : 0) == IntConstants.Get(44276)) return NationHolder.Value;
                return NationLookup.Lookup(FlagSetReader.ReadFlagSetValue(code));
            }
            set
            {
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(value, NoBaseObject.Value))
                    MemoryAccess.WritePointer(FlagSetFactory.CreateFlagSetFromUInt(value.Pointer), FlagSetFactory.CreateFlagSetFromUInt(Pointer + ByteConstants.ByteValue03));
            }
        }
    }
}
