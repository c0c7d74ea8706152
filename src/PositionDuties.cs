/*
 * Holds, for one role, a map from each duty to its attribute tags; the map is created empty and
 * filled per duty, while the role stays at its default until assigned.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
    sealed class PositionDuties
    {
        internal PositionDuties()
        {
            // Creating the map here lets entries be added at once; the setter can still swap it
            // out.
            DutiesAttributes = new Dictionary<RoleDuty, List<DutyTag>>();
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PositionRole role;

        internal PositionRole Role
        {
            get
            {
                return role;
            }

            set
            {
                role = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Dictionary<RoleDuty, List<DutyTag>> dutiesAttributes;

        internal Dictionary<RoleDuty, List<DutyTag>> DutiesAttributes
        {
            get
            {
                return dutiesAttributes;
            }

            set
            {
                dutiesAttributes = value;
            }
        }
    }
}
