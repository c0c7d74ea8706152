/*
 * Builds three position records and adds each one to the shared Positions collection. Each builder
 * creates a PositionDuties and gives it a role through PositionAssigner. Then, for each duty, it
 * fetches the position's duty dictionary from DutyLookup, fills a fresh list of DutyTag entries
 * and stores that list under a duty value read from IntConstants. In every list, tags whose flag
 * is read from IntConstants come first, followed by tags built with the one-argument constructor.
 * A position is added to Positions only after all of its duties are stored.
 */
using FMRTE_Framework.GameObjects;
using System.Collections.Generic;
namespace App2
{
    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Gives the first position two duties of 22 tags each: 13 with a flag read from
        /// IntConstants, then 9 without a flag argument. Both lists name the same StringTable
        /// entries in the same order and differ only in which constants their flags are read from.
        /// </summary>
        private static void BuildFirstRole()
        {
            PositionDuties position = new PositionDuties();
            // The role comes from GetLong and is cast straight to PositionRole, and it is assigned
            // before any duty lookup for this position.
            PositionAssigner.Assign(position, (PositionRole)IntConstants.GetLong(37172));
            // Dictionary.Add throws ArgumentException if the dictionary returned here already
            // holds the same RoleDuty key, and the throw would stop the method before
            // Positions.Add.
            Dictionary<RoleDuty, List<DutyTag>> firstDuties = DutyLookup.GetDuties(position);
            // Kept as an int and cast to RoleDuty only when the list is stored.
            int firstDuty = IntConstants.Get(37180);
            List<DutyTag> tags = new List<DutyTag>();
            // The flag is true for any nonzero constant: 0 gives false, while 1 and -1 both give
            // true.
            tags.Add(new DutyTag(StringTable.Get(18315), IntConstants.Get(37184) != 0));
            tags.Add(new DutyTag(StringTable.Get(18332), IntConstants.Get(37188) != 0));
            tags.Add(new DutyTag(StringTable.Get(17908), IntConstants.Get(37192) != 0));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(37196) != 0));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37200) != 0));
            tags.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(37204) != 0));
            tags.Add(new DutyTag(StringTable.Get(18351), IntConstants.Get(37208) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37212) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37216) != 0));
            tags.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(37220) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(37224) != 0));
            tags.Add(new DutyTag(StringTable.Get(18406), IntConstants.Get(37228) != 0));
            tags.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(37232) != 0));
            // From here on the tags use the one-argument constructor, so their flag is whatever
            // DutyTag sets on its own rather than a value read here.
            tags.Add(new DutyTag(StringTable.Get(18156)));
            tags.Add(new DutyTag(StringTable.Get(18188)));
            tags.Add(new DutyTag(StringTable.Get(17965)));
            tags.Add(new DutyTag(StringTable.Get(18024)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18430)));
            tags.Add(new DutyTag(StringTable.Get(17893)));
            tags.Add(new DutyTag(StringTable.Get(18441)));
            firstDuties.Add((RoleDuty)firstDuty, tags);
            Dictionary<RoleDuty, List<DutyTag>> secondDuties = DutyLookup.GetDuties(position);
            int secondDuty = IntConstants.Get(37236);
            // A new list is needed here, because reusing the first one would make both duties
            // share one list, and each would end up with 44 tags instead of 22.
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18315), IntConstants.Get(37240) != 0));
            tags.Add(new DutyTag(StringTable.Get(18332), IntConstants.Get(37244) != 0));
            tags.Add(new DutyTag(StringTable.Get(17908), IntConstants.Get(37248) != 0));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(37252) != 0));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37256) != 0));
            tags.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(37260) != 0));
            tags.Add(new DutyTag(StringTable.Get(18351), IntConstants.Get(37264) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37268) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37272) != 0));
            tags.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(37276) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(37280) != 0));
            tags.Add(new DutyTag(StringTable.Get(18406), IntConstants.Get(37284) != 0));
            tags.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(37288) != 0));
            tags.Add(new DutyTag(StringTable.Get(18156)));
            tags.Add(new DutyTag(StringTable.Get(18188)));
            tags.Add(new DutyTag(StringTable.Get(17965)));
            tags.Add(new DutyTag(StringTable.Get(18024)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18430)));
            tags.Add(new DutyTag(StringTable.Get(17893)));
            tags.Add(new DutyTag(StringTable.Get(18441)));
            secondDuties.Add((RoleDuty)secondDuty, tags);
            // Reached only after both duty lists are stored, so an exception from either Add
            // leaves this position out of Positions.
            Positions.Add(position);
        }
        /// <summary>
        /// Gives the second position three duties with different attribute sets: 4 flagged plus 4
        /// plain tags (8 in all), 8 flagged plus 3 plain (11), and 8 flagged plus 6 plain (14).
        /// </summary>
        private static void BuildSecondRole()
        {
            PositionDuties position = new PositionDuties();
            // Unlike the other two builders, this one reads the role with the int Get and widens
            // it to long before the enum cast, rather than calling GetLong.
            PositionAssigner.Assign(position, (PositionRole)(long)IntConstants.Get(37292));
            Dictionary<RoleDuty, List<DutyTag>> firstDuties = DutyLookup.GetDuties(position);
            int firstDuty = IntConstants.Get(37296);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18156), IntConstants.Get(37300) != 0));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37304) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37308) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37312) != 0));
            // StringTable entries 17965 and 18043 appear here without a flag but carry a read flag
            // in the second duty, so one attribute can be flagged for one duty and left plain for
            // another.
            tags.Add(new DutyTag(StringTable.Get(17965)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(18091)));
            tags.Add(new DutyTag(StringTable.Get(18415)));
            firstDuties.Add((RoleDuty)firstDuty, tags);
            Dictionary<RoleDuty, List<DutyTag>> secondDuties = DutyLookup.GetDuties(position);
            int secondDuty = IntConstants.Get(37316);
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18156), IntConstants.Get(37320) != 0));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37324) != 0));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(37328) != 0));
            tags.Add(new DutyTag(StringTable.Get(18043), IntConstants.Get(37332) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37336) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37340) != 0));
            tags.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(37344) != 0));
            tags.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(37348) != 0));
            tags.Add(new DutyTag(StringTable.Get(18315)));
            tags.Add(new DutyTag(StringTable.Get(18009)));
            tags.Add(new DutyTag(StringTable.Get(18091)));
            secondDuties.Add((RoleDuty)secondDuty, tags);
            // A third lookup for the same position; this duty's list goes in under its own
            // RoleDuty key, read from a separate constant.
            Dictionary<RoleDuty, List<DutyTag>> thirdDuties = DutyLookup.GetDuties(position);
            int thirdDuty = IntConstants.Get(37352);
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18315), IntConstants.Get(37356) != 0));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37360) != 0));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(37364) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37368) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37372) != 0));
            tags.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(37376) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(37380) != 0));
            tags.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(37384) != 0));
            tags.Add(new DutyTag(StringTable.Get(18332)));
            tags.Add(new DutyTag(StringTable.Get(17908)));
            tags.Add(new DutyTag(StringTable.Get(18156)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(18351)));
            tags.Add(new DutyTag(StringTable.Get(18406)));
            thirdDuties.Add((RoleDuty)thirdDuty, tags);
            Positions.Add(position);
        }
        /// <summary>
        /// Builds a position with a single duty of 14 tags, 10 with a flag read from IntConstants
        /// and 4 without, then adds it to Positions.
        /// </summary>
        private static void BuildThirdRole()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (PositionRole)IntConstants.GetLong(37388));
            Dictionary<RoleDuty, List<DutyTag>> firstDuties = DutyLookup.GetDuties(position);
            int firstDuty = IntConstants.Get(37396);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18156), IntConstants.Get(37400) != 0));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(37404) != 0));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37408) != 0));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(37412) != 0));
            tags.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(37416) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243), IntConstants.Get(37420) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37424) != 0));
            tags.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(37428) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(37432) != 0));
            tags.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(37436) != 0));
            tags.Add(new DutyTag(StringTable.Get(18332)));
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(18351)));
            tags.Add(new DutyTag(StringTable.Get(18406)));
            // There is only one Add here, so a duplicate key can come only from an entry the
            // returned dictionary already held.
            firstDuties.Add((RoleDuty)firstDuty, tags);
            Positions.Add(position);
        }
    }
}
