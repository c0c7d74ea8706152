/*
 * Builds three position entries in the same way: create a PositionDuties, give it a role through
 * PositionAssigner, then fill the duty dictionary that DutyLookup.GetDuties returns for it with
 * one or two ordered DutyTag lists. Every role, duty key and flag is read from IntConstants.Get,
 * and every tag text from StringTable.GetString, so the method bodies hold only lookup indices.
 * Each method finishes by appending its position to the shared Positions list, so that list holds
 * them in the order these methods are called.
 */
namespace App2
{
    using FMRTE_Framework.GameObjects;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Gives the position two duties: the first list has nine tags with the flag argument on
        /// the 2nd, 4th, 6th and 8th, and the second has eleven tags with it on the 2nd, 4th, 6th,
        /// 8th and 10th.
        /// </summary>
        private static void CreateFirstPosition()
        {
            PositionDuties position = new PositionDuties();
            // Casting an int to an enum never throws in C#, so a value that PositionRole does not
            // define still passes through to Assign unchecked.
            PositionAssigner.Assign(position, (PositionRole) IntConstants.Get(38856));
            Dictionary<RoleDuty, List<DutyTag>> dutyMap = DutyLookup.GetDuties(position);
            // The duty key is held as an int and cast to RoleDuty only when it is added below.
            int duty = IntConstants.Get(38860);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.GetString(18332)));
            // The flag is true for any nonzero constant and false only for zero.
            tags.Add(new DutyTag(StringTable.GetString(18315), IntConstants.Get(38864) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17908)));
            tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38868) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18009)));
            tags.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(38872) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18389)));
            tags.Add(new DutyTag(StringTable.GetString(18406), IntConstants.Get(38876) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18415)));
            // Dictionary.Add throws ArgumentException if the returned dictionary already holds
            // this duty key, so each duty may be added only once per position. The list keeps the
            // tags in the order they were added.
            dutyMap.Add((RoleDuty) duty, tags);
            // Looked up again for the same position, and the second duty goes into whatever
            // dictionary this call returns.
            Dictionary<RoleDuty, List<DutyTag>> secondDutyMap = DutyLookup.GetDuties(position);
            int secondDuty = IntConstants.Get(38880);
            // A fresh list is needed here; reusing the first one would append these tags to the
            // list already stored under the first duty.
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.GetString(17908)));
            tags.Add(new DutyTag(StringTable.GetString(18315), IntConstants.Get(38884) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18009)));
            tags.Add(new DutyTag(StringTable.GetString(18332), IntConstants.Get(38888) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18430)));
            tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38892) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18351)));
            tags.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(38896) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18389)));
            tags.Add(new DutyTag(StringTable.GetString(18406), IntConstants.Get(38900) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18415)));
            secondDutyMap.Add((RoleDuty) secondDuty, tags);
            // The position is appended only after both duties are filled, so it never appears in
            // Positions half built.
            Positions.Add(position);
        }

        /// <summary>
        /// Gives the position a single duty with thirteen tags, where only the 2nd, 4th, 6th and
        /// 8th pass a flag argument.
        /// </summary>
        private static void CreateSecondPosition()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (PositionRole) IntConstants.Get(38904));
            Dictionary<RoleDuty, List<DutyTag>> dutyMap = DutyLookup.GetDuties(position);
            int duty = IntConstants.Get(38908);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.GetString(18332)));
            tags.Add(new DutyTag(StringTable.GetString(18475), IntConstants.Get(38912) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17908)));
            tags.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(38916) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18141)));
            tags.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(38920) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18009)));
            tags.Add(new DutyTag(StringTable.GetString(18351), IntConstants.Get(38924) != 0));
            // From here to the end of the list, all five tags are built without the flag argument.
            tags.Add(new DutyTag(StringTable.GetString(17990)));
            tags.Add(new DutyTag(StringTable.GetString(18243)));
            tags.Add(new DutyTag(StringTable.GetString(18389)));
            tags.Add(new DutyTag(StringTable.GetString(18091)));
            tags.Add(new DutyTag(StringTable.GetString(18441)));
            dutyMap.Add((RoleDuty) duty, tags);
            Positions.Add(position);
        }

        /// <summary>
        /// Gives the position two duties of twenty-two tags each. In each list, the first fourteen
        /// tags carry a flag argument and the last eight do not.
        /// </summary>
        private static void CreateThirdPosition()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (PositionRole) IntConstants.Get(38928));
            Dictionary<RoleDuty, List<DutyTag>> dutyMap = DutyLookup.GetDuties(position);
            int duty = IntConstants.Get(38932);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.GetString(18332), IntConstants.Get(38936) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(38940) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(38944) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18456), IntConstants.Get(38948) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(38952) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38956) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(38960) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(38964) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(38968) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18351), IntConstants.Get(38972) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18270), IntConstants.Get(38976) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(38980) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17893), IntConstants.Get(38984) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18298), IntConstants.Get(38988) != 0));
            // The remaining eight tags are built without the flag argument.
            tags.Add(new DutyTag(StringTable.GetString(18475)));
            tags.Add(new DutyTag(StringTable.GetString(18043)));
            tags.Add(new DutyTag(StringTable.GetString(18243)));
            tags.Add(new DutyTag(StringTable.GetString(18372)));
            tags.Add(new DutyTag(StringTable.GetString(18389)));
            tags.Add(new DutyTag(StringTable.GetString(18441)));
            tags.Add(new DutyTag(StringTable.GetString(18283)));
            tags.Add(new DutyTag(StringTable.GetString(18406)));
            dutyMap.Add((RoleDuty) duty, tags);
            // Filled from the same string ids as the first duty, except that 18475 moves into the
            // flagged group and 18456 moves to the unflagged group. The flags themselves are read
            // from their own constants and can differ from those of the first duty.
            Dictionary<RoleDuty, List<DutyTag>> secondDutyMap = DutyLookup.GetDuties(position);
            int secondDuty = IntConstants.Get(38992);
            // A new list again, so the first duty's twenty-two tags stay unchanged.
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.GetString(18332), IntConstants.Get(38996) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18475), IntConstants.Get(39000) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(39004) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(39008) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(39012) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(39016) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(39020) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(39024) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(39028) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18351), IntConstants.Get(39032) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18270), IntConstants.Get(39036) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(39040) != 0));
            tags.Add(new DutyTag(StringTable.GetString(17893), IntConstants.Get(39044) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18298), IntConstants.Get(39048) != 0));
            tags.Add(new DutyTag(StringTable.GetString(18456)));
            tags.Add(new DutyTag(StringTable.GetString(18043)));
            tags.Add(new DutyTag(StringTable.GetString(18243)));
            tags.Add(new DutyTag(StringTable.GetString(18372)));
            tags.Add(new DutyTag(StringTable.GetString(18389)));
            tags.Add(new DutyTag(StringTable.GetString(18441)));
            tags.Add(new DutyTag(StringTable.GetString(18283)));
            tags.Add(new DutyTag(StringTable.GetString(18406)));
            // Like the first Add, this throws if that dictionary already holds the same duty key.
            secondDutyMap.Add((RoleDuty) secondDuty, tags);
            // Only called after both lists are stored, matching the other two methods.
            Positions.Add(position);
        }
    }
}
