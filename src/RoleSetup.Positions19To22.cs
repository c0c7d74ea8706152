/*
 * Builds position entries for the editor's role data. Each private static method creates a
 * PositionDuties object and assigns it a PositionRole. It then adds ordered DutyTag lists to the
 * position's duty collection, each keyed by a RoleDuty, and appends the position to the shared
 * Positions list. Role, duty and flag values are read through IntConstants and tag labels through
 * StringTable, so the code itself holds only lookup indices. Within each method the order is
 * fixed: assign the role, add the duties, then add the position to Positions.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;


namespace App2
{
    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Registers one position with two duties of nine and ten tags. Both lists flag the same
        /// six labels (indices 17908, 18009, 18188, 18024, 17990 and 18270) and differ only in
        /// their unflagged entries and their order.
        /// </summary>
        private static void RegisterFormationOne()
        {
            PositionDuties position = new PositionDuties();
            // The role is assigned before any duty is added, so GetDuties always receives a
            // position that already carries its role.
            PositionAssigner.Assign(position, (PositionRole)IntConstants.Get(38148));
            // Tags keep their list order. A single-argument DutyTag passes no flag. The
            // two-argument form turns a looked-up integer into a bool, so a stored 0 gives false
            // and any other value, such as 1 or -1, gives true.
            DutyLookup.GetDuties(position).Add((RoleDuty)IntConstants.Get(38152), new List<DutyTag>
            {
                new DutyTag(StringTable.Get(17870)),
                new DutyTag(StringTable.Get(17908), IntConstants.Get(38156) != 0),
                new DutyTag(StringTable.Get(18372)),
                new DutyTag(StringTable.Get(18009), IntConstants.Get(38160) != 0),
                new DutyTag(StringTable.Get(18441)),
                new DutyTag(StringTable.Get(18188), IntConstants.Get(38164) != 0),
                new DutyTag(StringTable.Get(18024), IntConstants.Get(38168) != 0),
                new DutyTag(StringTable.Get(17990), IntConstants.Get(38172) != 0),
                new DutyTag(StringTable.Get(18270), IntConstants.Get(38176) != 0)
            });
            // This duty flags the same labels as the first, but each flag reads its own constant
            // (38184 onward), so the two duties can mark the same label differently.
            DutyLookup.GetDuties(position).Add((RoleDuty)IntConstants.Get(38180), new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18456)),
                new DutyTag(StringTable.Get(17908), IntConstants.Get(38184) != 0),
                new DutyTag(StringTable.Get(18351)),
                new DutyTag(StringTable.Get(18009), IntConstants.Get(38188) != 0),
                new DutyTag(StringTable.Get(18372)),
                new DutyTag(StringTable.Get(18188), IntConstants.Get(38192) != 0),
                new DutyTag(StringTable.Get(18441)),
                new DutyTag(StringTable.Get(18024), IntConstants.Get(38196) != 0),
                new DutyTag(StringTable.Get(17990), IntConstants.Get(38200) != 0),
                new DutyTag(StringTable.Get(18270), IntConstants.Get(38204) != 0)
            });
            // The position is appended only after both duties are filled. Each call builds a new
            // object, so calling this method twice adds two separate entries.
            Positions.Add(position);
        }
        /// <summary>
        /// Both duties here use the same fourteen labels in the same order, with flags at the same
        /// positions. Only the flag constants differ (38216–38236 against 38244–38264), so any
        /// difference between the duties comes from those values.
        /// </summary>
        private static void RegisterFormationTwo()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (PositionRole)IntConstants.Get(38208));
            DutyLookup.GetDuties(position).Add((RoleDuty)IntConstants.Get(38212), new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18156)),
                new DutyTag(StringTable.Get(18171), IntConstants.Get(38216) != 0),
                new DutyTag(StringTable.Get(18009)),
                new DutyTag(StringTable.Get(18043), IntConstants.Get(38220) != 0),
                new DutyTag(StringTable.Get(18207)),
                new DutyTag(StringTable.Get(17870), IntConstants.Get(38224) != 0),
                new DutyTag(StringTable.Get(18024)),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(38228) != 0),
                new DutyTag(StringTable.Get(17990)),
                new DutyTag(StringTable.Get(18389), IntConstants.Get(38232) != 0),
                new DutyTag(StringTable.Get(18243)),
                new DutyTag(StringTable.Get(18415), IntConstants.Get(38236) != 0),
                new DutyTag(StringTable.Get(18091)),
                new DutyTag(StringTable.Get(18298))
            });
            DutyLookup.GetDuties(position).Add((RoleDuty)IntConstants.Get(38240), new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18156)),
                new DutyTag(StringTable.Get(18171), IntConstants.Get(38244) != 0),
                new DutyTag(StringTable.Get(18009)),
                new DutyTag(StringTable.Get(18043), IntConstants.Get(38248) != 0),
                new DutyTag(StringTable.Get(18207)),
                new DutyTag(StringTable.Get(17870), IntConstants.Get(38252) != 0),
                new DutyTag(StringTable.Get(18024)),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(38256) != 0),
                new DutyTag(StringTable.Get(17990)),
                new DutyTag(StringTable.Get(18389), IntConstants.Get(38260) != 0),
                new DutyTag(StringTable.Get(18243)),
                new DutyTag(StringTable.Get(18415), IntConstants.Get(38264) != 0),
                new DutyTag(StringTable.Get(18091)),
                new DutyTag(StringTable.Get(18298))
            });
            Positions.Add(position);
        }
        /// <summary>
        /// Both duties list the same fifteen labels in different orders. The first flags seven of
        /// them and the second six, so 18315 is flagged only in the first list.
        /// </summary>
        private static void RegisterFormationThree()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (PositionRole)IntConstants.Get(38268));
            DutyLookup.GetDuties(position).Add((RoleDuty)IntConstants.Get(38272), new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18332)),
                new DutyTag(StringTable.Get(18315), IntConstants.Get(38276) != 0),
                new DutyTag(StringTable.Get(18156)),
                new DutyTag(StringTable.Get(17965), IntConstants.Get(38280) != 0),
                new DutyTag(StringTable.Get(18009)),
                new DutyTag(StringTable.Get(17990), IntConstants.Get(38284) != 0),
                new DutyTag(StringTable.Get(18171)),
                new DutyTag(StringTable.Get(18243), IntConstants.Get(38288) != 0),
                new DutyTag(StringTable.Get(18207)),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(38292) != 0),
                new DutyTag(StringTable.Get(18043)),
                new DutyTag(StringTable.Get(18389), IntConstants.Get(38296) != 0),
                new DutyTag(StringTable.Get(17870)),
                new DutyTag(StringTable.Get(18415), IntConstants.Get(38300) != 0),
                new DutyTag(StringTable.Get(18091))
            });
            // The flags are attached to labels rather than to slots in the list. Reordering
            // entries here changes tag order but keeps each label's own flag constant.
            DutyLookup.GetDuties(position).Add((RoleDuty)IntConstants.Get(38304), new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18315)),
                new DutyTag(StringTable.Get(17965), IntConstants.Get(38308) != 0),
                new DutyTag(StringTable.Get(18332)),
                new DutyTag(StringTable.Get(17990), IntConstants.Get(38312) != 0),
                new DutyTag(StringTable.Get(18156)),
                new DutyTag(StringTable.Get(18243), IntConstants.Get(38316) != 0),
                new DutyTag(StringTable.Get(18009)),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(38320) != 0),
                new DutyTag(StringTable.Get(18171)),
                new DutyTag(StringTable.Get(18389), IntConstants.Get(38324) != 0),
                new DutyTag(StringTable.Get(18207)),
                new DutyTag(StringTable.Get(18415), IntConstants.Get(38328) != 0),
                new DutyTag(StringTable.Get(18043)),
                new DutyTag(StringTable.Get(17870)),
                new DutyTag(StringTable.Get(18091))
            });
            Positions.Add(position);
        }
        /// <summary>
        /// Registers a single duty of nine tags. Seven are flagged: the second entry and every
        /// entry from the fourth onward.
        /// </summary>
        private static void RegisterFormationFour()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (PositionRole)IntConstants.GetValue(38332));
            DutyLookup.GetDuties(position).Add((RoleDuty)IntConstants.Get(38340), new List<DutyTag>
            {
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(17908), IntConstants.Get(38344) != 0),
                new DutyTag(StringTable.Get(18430)),
                new DutyTag(StringTable.Get(18009), IntConstants.Get(38348) != 0),
                new DutyTag(StringTable.Get(18188), IntConstants.Get(38352) != 0),
                new DutyTag(StringTable.Get(18024), IntConstants.Get(38356) != 0),
                new DutyTag(StringTable.Get(17990), IntConstants.Get(38360) != 0),
                new DutyTag(StringTable.Get(18351), IntConstants.Get(38364) != 0),
                new DutyTag(StringTable.Get(18270), IntConstants.Get(38368) != 0)
            });
            // As in the other methods, the entry joins Positions only once its duty list is
            // complete.
            Positions.Add(position);
        }
    }
}
