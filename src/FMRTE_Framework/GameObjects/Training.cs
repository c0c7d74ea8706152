/*
 * A club's training record in the running game's memory: it points at its club and holds the
 * schedule value that the memory tools match a club membership's second key against. Each
 * property reads at the record's address plus a field offset from Training_SF.
 */
using App2;

namespace FMRTE_Framework.GameObjects
{
    internal static class Training_SF
    {
        internal const uint Club = 0x08;
        internal const uint Schedule = 0x0C;
    }

    internal sealed class Training : BaseObject
    {
        public Training(uint address) : base(address) { }

        public Club Club => new Club(FMRTE.GetGame().ReadUInt(address + Training_SF.Club));

        public int Schedule => FMRTE.GetGame().ReadInt(address + Training_SF.Schedule);
    }
}
