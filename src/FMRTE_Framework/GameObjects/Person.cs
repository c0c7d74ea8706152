/*
 * One person in the running game's memory: the part that players, staff and the other people
 * share. Each property reads or writes its value at the record's address plus a field offset
 * from Person_SF.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static class Person_SF
    {
        internal const uint ID = BaseObject_SF.ID;
    }

    internal class Person : BaseObject
    {
        public Person(uint address) : base(address)
        {
        }
    }
}
