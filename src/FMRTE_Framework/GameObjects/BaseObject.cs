/*
 * The root of every game object: the address of its record in the running game's memory (also its
 * Id, as the main window's tabs pass it to the pages) and the record's ID, read at a field offset
 * from BaseObject_SF. Two objects are the same when they sit at
 * the same address. IsValid tells a loaded record from an empty one; kinds with more to check
 * override it. FindProperty walks a dotted property path from this object for the value watches.
 */
using System.Reflection;
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static class BaseObject_SF
    {
        internal const uint ID = 0x4;
    }

    internal partial class BaseObject
    {
        protected uint address;

        public BaseObject(uint address)
        {
            this.address = address;
        }

        public uint Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// The record's address under the other names its readers use: the name and nation links
        /// (Pointer), the database trace and tactic familiarity (BaseAddress), unhappiness
        /// (CurrentAddress), the memory tools and the tactical preferences page (MemoryAddress).
        /// </summary>
        public uint Pointer
        {
            get { return address; }
        }

        public uint BaseAddress
        {
            get { return address; }
        }

        public uint CurrentAddress
        {
            get { return address; }
        }

        public uint MemoryAddress
        {
            get { return address; }
        }

        public virtual int ID
        {
            get { return MemoryAccess.ReadInt32(FlagSetFactory.CreateFlagSetFromUInt(address + BaseObject_SF.ID)); }
        }

        /// <summary>
        /// The record as the main window's tabs keep it in their Tag: its address, which the pages'
        /// load(ptr) builds the record from.
        /// </summary>
        public uint Id => address;

        /// <summary>
        /// A record is loaded when it has an address and a non-negative ID.
        /// </summary>
        internal virtual bool IsValid() => address != 0 && ID > -1;

        /// <summary>
        /// The record's ID under the name the main window's favourites look records up by.
        /// </summary>
        public int GetId() => ID;

        /// <summary>
        /// Resolves a dotted path such as "Name.Value" from this object; owner is the object that
        /// holds the last property. Gives null when a segment is not found.
        /// </summary>
        internal PropertyInfo FindProperty(string path, out object owner)
        {
            owner = this;
            PropertyInfo property = null;
            string[] names = path.Split('.');
            for (int i = 0; i < names.Length; i++)
            {
                if (owner == null) return null;
                property = owner.GetType().GetProperty(names[i]);
                if (property == null) return null;
                if (i < names.Length - 1) owner = property.GetValue(owner, null);
            }
            return property;
        }

        public static bool operator ==(BaseObject left, BaseObject right)
        {
            if (ReferenceEquals(left, null)) return ReferenceEquals(right, null);
            return !ReferenceEquals(right, null) && left.address == right.address;
        }

        public static bool operator !=(BaseObject left, BaseObject right) => !(left == right);

        /// <summary>
        /// The inequality test: BaseObjectEqualityComparer's
        /// AreDifferentBaseObjects(x, NoBaseObject.Value) passes when x is there.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static bool IsDifferentValue(BaseObject left, BaseObject right) => left != right;

        public override bool Equals(object obj) => obj is BaseObject other && other.address == address;

        public override int GetHashCode() => address.GetHashCode();
    }
}
