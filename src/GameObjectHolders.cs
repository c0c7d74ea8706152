/*
 * Small members that the game-object code calls by name: the "no object" values that lists and
 * links are compared with, the comparers that tell when a lookup found nothing or something (each
 * passes straight through to BaseObject's own equality), and the lookups that make a region or a
 * nation of the address a record links to. CappedList is the list type that a record's
 * sub-lists (injuries, unhappiness, debts) and the database's capped lists are kept in.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed class NoBaseObject
    {
        // The value a search gives when it finds no record; never set, so it stays empty.
        internal static BaseObject Value;
    }
    internal sealed class ObjectHolder
    {
        // The "nothing" value that converters give back and watches start from; never set.
        internal static object Value;
    }
    internal sealed class LocalRegionHolder
    {
        // The region a name record gives when its link is flagged as empty; never set.
        internal static LocalRegion Region;
    }
    internal sealed class NationHolder
    {
        // The nation a name record gives when its link is flagged as empty; never set.
        internal static Nation Value;
    }
    internal sealed partial class LocalRegionAtAddress
    {
        internal static LocalRegion Lookup(uint address) => new LocalRegion(address);
    }
    internal sealed class NationLookup
    {
        internal static Nation Lookup(uint address) => new Nation(address);
    }
    internal sealed class BaseObjectComparer
    {
        /// <summary>
        /// The equality test: IsSameObject(found, NoBaseObject.Value) passes when the
        /// search found nothing, and the caller then looks elsewhere.
        /// </summary>
        internal static bool IsSameObject(BaseObject value, BaseObject other) => value == other;
    }
    internal partial class CappedList<T> : System.Collections.Generic.List<T>
    {
        internal CappedList()
        {
        }

        /// <summary>
        /// The cap is the list's starting capacity, and for a list read from the game the entries
        /// its array has room for.
        /// </summary>
        internal CappedList(int cap) : base(cap)
        {
            Cap = cap;
        }

        internal readonly int Cap;

        /// <summary>
        /// Leaves item as the only entry, as the language page does when it cuts a list to one.
        /// </summary>
        internal void SetSingle(T item)
        {
            Clear();
            Add(item);
        }

        /// <summary>
        /// Where the game keeps the list this one was read from.
        /// </summary>
        internal uint Address;

        internal void SetAddress(uint address) => Address = address;

        /// <summary>
        /// The entry's place as the unsigned index the contract form keeps (not found: the
        /// largest uint).
        /// </summary>
        internal new uint IndexOf(T item) => (uint)base.IndexOf(item);
    }
}
