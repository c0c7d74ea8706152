/*
 * Small members that the tactics role table calls by name: PositionAssigner sets the role of a
 * position being built (under both names its builders use), and DutyLookup gives the position's
 * own map from duty to attribute tags, which the builders then fill in place. Each passes straight
 * through to the PositionDuties member its name implies and keeps no state.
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
}
