/*
 * Small members that the tactics code calls by name: PositionAssigner sets the role of a position
 * being built (under both names its builders use), and DutyLookup gives the position's own map
 * from duty to attribute tags, which the builders then fill in place. For the tactical
 * preferences page: the club at a record's address, the tactics record of a club or a nation, its
 * four settings, and the joining of three parts into one text.
 * Each passes straight through to the member its name implies and keeps no state.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal static class PositionAssigner
    {
        internal static void Assign(PositionDuties position, PositionRole role)
        {
            position.Role = role;
        }

        internal static void SetRole(PositionDuties position, PositionRole role)
        {
            position.Role = role;
        }
    }

    internal static class DutyLookup
    {
        internal static Dictionary<RoleDuty, List<DutyTag>> GetDuties(PositionDuties position)
        {
            return position.DutiesAttributes;
        }
    }

    internal static partial class SharedHolderEighteen
    {
        internal static Club Invoke(uint ptr) => new Club(ptr);
    }

    internal static class SingletonHolder182
    {
        internal static TacticalAttributes Get(Club club) => club.Tactics;

        internal static TacticalAttributes Get(Nation nation) => nation.Tactics;
    }

    internal static class EskerHolder
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Attack;
    }

    internal static class ResolverCatalog
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Defence;
    }

    internal static class InstanceHolder62
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Pressing;
    }

    internal static class TallyCatalog
    {
        internal static byte Get(TacticalAttributes tactics) => tactics.Tempo;
    }

}
