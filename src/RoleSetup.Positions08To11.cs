/*
 * Builds four team positions one at a time, each as a new PositionDuties whose role is set through
 * PositionAssigner before any duties are attached. For every duty the code fetches the position's
 * duty dictionary from DutyLookup, fills a fresh list of DutyTag entries in a fixed order, and
 * adds that list under a RoleDuty key read from IntConstants. Tag text comes from StringTable, and
 * tags built with a second argument carry a flag taken from a looked-up number. Each method
 * appends its position to the shared Positions list only as its last step, so a position reaches
 * the list only after all its duties are attached.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Gives the first position two duties: a list of 19 tags and a list of 22 tags, which
        /// differ in both members and order; each list alternates plain and flagged tags at the
        /// start and ends with a run of flagged ones.
        /// </summary>
        static void AddSeatOne()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, (PositionRole)IntConstants.Get(37440));
            // The duties below are written straight into the dictionary returned here, so they
            // land in whatever collection DutyLookup hands back for this position.
            Dictionary < RoleDuty, List<DutyTag> > firstDuties = DutyLookup.GetDuties(position);
            // The key is held as an int and only cast to RoleDuty when it is added; an enum cast
            // does not check that the value names a defined member.
            int firstDuty = IntConstants.Get(37444);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18332)));
            // In the two-argument form, IntConstants.Get(...) != 0 turns the number into the flag,
            // so 0 gives false and any other value, such as 1 or -1, gives true; one-argument tags
            // pass no flag at all.
            tags.Add(new DutyTag(StringTable.Get(18141), IntConstants.Get(37448) != 0));
            tags.Add(new DutyTag(StringTable.Get(18228)));
            tags.Add(new DutyTag(StringTable.Get(18156), IntConstants.Get(37452) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(37456) != 0));
            tags.Add(new DutyTag(StringTable.Get(18270)));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37460) != 0));
            tags.Add(new DutyTag(StringTable.Get(17893)));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(37464) != 0));
            tags.Add(new DutyTag(StringTable.Get(18298)));
            tags.Add(new DutyTag(StringTable.Get(18024), IntConstants.Get(37468) != 0));
            tags.Add(new DutyTag(StringTable.Get(18043), IntConstants.Get(37472) != 0));
            tags.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(37476) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37480) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37484) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(37488) != 0));
            tags.Add(new DutyTag(StringTable.Get(18441), IntConstants.Get(37492) != 0));
            tags.Add(new DutyTag(StringTable.Get(18283), IntConstants.Get(37496) != 0));
            // Dictionary.Add throws ArgumentException when the key is already present, so each
            // duty key can be registered only once per dictionary; the dictionary keeps a
            // reference to this list rather than a copy.
            firstDuties.Add((RoleDuty)firstDuty, tags);
            
            // The dictionary is fetched again rather than reusing firstDuties; both hold whatever
            // GetDuties returns for the same position.
            Dictionary < RoleDuty, List<DutyTag> > secondDuties
                = DutyLookup.GetDuties(position);
            int secondDuty = IntConstants.Get(37500);
            // A new list is required because the previous one now belongs to the dictionary;
            // clearing or reusing it would change the first duty's tags as well.
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18332)));
            tags.Add(new DutyTag(StringTable.Get(18141), IntConstants.Get(37504) != 0));
            tags.Add(new DutyTag(StringTable.Get(18456)));
            tags.Add(new DutyTag(StringTable.Get(18156), IntConstants.Get(37508) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(37512) != 0));
            tags.Add(new DutyTag(StringTable.Get(18430)));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37516) != 0));
            tags.Add(new DutyTag(StringTable.Get(18270)));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(37520) != 0));
            tags.Add(new DutyTag(StringTable.Get(17893)));
            tags.Add(new DutyTag(StringTable.Get(18024), IntConstants.Get(37524) != 0));
            tags.Add(new DutyTag(StringTable.Get(18298)));
            tags.Add(new DutyTag(StringTable.Get(18043), IntConstants.Get(37528) != 0));
            tags.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(37532) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37536) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37540) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(37544) != 0));
            tags.Add(new DutyTag(StringTable.Get(18441), IntConstants.Get(37548) != 0));
            tags.Add(new DutyTag(StringTable.Get(18283), IntConstants.Get(37552) != 0));
            tags.Add(new DutyTag(StringTable.Get(18406), IntConstants.Get(37556) != 0));
            tags.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(37560) != 0));
            secondDuties.Add((RoleDuty)secondDuty, tags);
            // Each call creates a new PositionDuties, so calling this method twice adds two
            // separate positions to the list.
            Positions.Add(position);
        }
        /// <summary>
        /// Gives the second position three duties whose lists hold the same seven tags in the same
        /// order; only the numbers behind their three flags are looked up separately.
        /// </summary>
        static void AddSeatTwo()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, 
                (PositionRole)IntConstants.Get(37564));
            Dictionary < RoleDuty, List<DutyTag> > firstDuties = DutyLookup.GetDuties(position);
            int firstDuty = IntConstants.Get(37568);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18156)));
            tags.Add(new DutyTag(StringTable.Get(18141), IntConstants.Get(37572) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37576) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870)));
            tags.Add(new DutyTag(StringTable.Get(18283), IntConstants.Get(37580) != 0));
            tags.Add(new DutyTag(StringTable.Get(18298)));
            firstDuties.Add((RoleDuty)firstDuty, tags);

            Dictionary < RoleDuty, List<DutyTag> > secondDuties = DutyLookup.GetDuties(position);
            int secondDuty = IntConstants.Get(37584);
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18156)));
            tags.Add(new DutyTag(StringTable.Get(18141), IntConstants.Get(37588) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37592) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870)));
            tags.Add(new DutyTag(StringTable.Get(18283), IntConstants.Get(37596) != 0));
            // The list is registered on the same line as its last tag, but all seven tags are
            // already in it before Add runs.
            tags.Add(new DutyTag(StringTable.Get(18298)));secondDuties.Add((RoleDuty)secondDuty, tags);
            
            // The third duty follows the same pattern; its key must differ from the other two if
            // GetDuties returns the same dictionary each time, or Add throws.
            Dictionary < RoleDuty, List<DutyTag> > thirdDuties = DutyLookup.GetDuties(position);
            int thirdDuty = IntConstants.Get(37600);
            tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18156)));
            tags.Add(new DutyTag(StringTable.Get(18141), IntConstants.Get(37604) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37608) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870)));
            tags.Add(new DutyTag(StringTable.Get(18283), IntConstants.Get(37612) != 0));
            tags.Add(new DutyTag(StringTable.Get(18298)));
            thirdDuties.Add((RoleDuty)thirdDuty, tags);
            
            // The position is appended only after all three duties are in place.
            Positions.Add(position);
        }
        /// <summary>
        /// Gives the third position a single duty of eight tags, three of them flagged.
        /// </summary>
        static void AddSeatThree()
        {
            PositionDuties position = new PositionDuties();
            // The role number is read with GetLong here rather than Get, then cast to
            // PositionRole.
            PositionAssigner.Assign(position, (PositionRole)IntConstants.GetLong(37616));
            Dictionary < RoleDuty, List<DutyTag> > firstDuties = DutyLookup.GetDuties(position);
            int firstDuty = IntConstants.Get(37624);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18043)));
            tags.Add(new DutyTag(StringTable.Get(18156), IntConstants.Get(37628) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37632) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870)));
            tags.Add(new DutyTag(StringTable.Get(18298), IntConstants.Get(37636) != 0));
            tags.Add(new DutyTag(StringTable.Get(18372)));
            // This list ends with two plain tags in a row, so the alternating pattern breaks at
            // the end.
            tags.Add(new DutyTag(StringTable.Get(18415)));
            firstDuties.Add((RoleDuty)firstDuty, tags);
            
            // One duty is enough before the position joins the list.
            Positions.Add(position);
        }
        /// <summary>
        /// Gives the fourth position one duty of fifteen tags; the first nine alternate, starting
        /// and ending with a plain tag, and the last six are all flagged, which makes ten flagged
        /// tags in total.
        /// </summary>
        static void AddSeatFour()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.Assign(position, 
                (PositionRole)IntConstants.Get(37640));
            Dictionary < RoleDuty, List<DutyTag> > firstDuties = DutyLookup.GetDuties(position);
            int firstDuty = IntConstants.Get(37644);
            List<DutyTag> tags = new List<DutyTag>();
            tags.Add(new DutyTag(StringTable.Get(18228)));
            tags.Add(new DutyTag(StringTable.Get(18141), IntConstants.Get(37648) != 0));
            tags.Add(new DutyTag(StringTable.Get(18024)));
            tags.Add(new DutyTag(StringTable.Get(18156), IntConstants.Get(37652) != 0));
            tags.Add(new DutyTag(StringTable.Get(18243)));
            tags.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37656) != 0));
            tags.Add(new DutyTag(StringTable.Get(17893)));
            tags.Add(new DutyTag(StringTable.Get(17965), IntConstants.Get(37660) != 0));
            tags.Add(new DutyTag(StringTable.Get(18298)));
            tags.Add(new DutyTag(StringTable.Get(18043), IntConstants.Get(37664) != 0));
            tags.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(37668) != 0));
            tags.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(37672) != 0));
            tags.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(37676) != 0));
            tags.Add(new DutyTag(StringTable.Get(18441), IntConstants.Get(37680) != 0));
            tags.Add(new DutyTag(StringTable.Get(18283), IntConstants.Get(37684) != 0));
            // Registers the only duty; any later duty for this position would need its own new
            // list and a different key.
            firstDuties.Add((RoleDuty)firstDuty, tags);
            
            // As in the other methods, the position is added last, after its duty list is
            // complete.
            Positions.Add(position);
        }
    }
}
