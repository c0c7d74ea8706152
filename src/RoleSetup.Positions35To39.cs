/*
 * Each seeding method builds one new PositionDuties object and sets its role from a constant read
 * through IntConstants. It then fetches that object's duty dictionary from DutyLookup.GetDuties
 * and adds one or two DutyTag lists, each keyed by a RoleDuty value that also comes from
 * IntConstants. Every method appends the finished object to the shared Positions list as its last
 * step, so an exception thrown earlier leaves Positions without that entry. The methods share no
 * state besides Positions and the lookups they call.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Seeds a position with two duties, each holding seven flagged tags followed by unflagged
        /// ones. The second list differs only by an extra unflagged StringTable.Get(18475) tag
        /// placed after 18332.
        /// </summary>
        private static void SeedPositionFirst()
        {
            // A fresh instance per call, so the duties added below are attached to this position
            // only through the dictionary that DutyLookup.GetDuties returns for it.
            PositionDuties position = new PositionDuties();
            // The role is assigned before any duty is added, and the int constant is cast straight
            // to PositionRole with no widening step.
            PositionAssigner.SetRole(position, (PositionRole)IntConstants.Get(39052));

            // Dictionary.Add throws ArgumentException if the returned dictionary already holds the
            // same RoleDuty key, and that would stop the method before Positions.Add runs.
            Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
            // Constant indices rise by four per read (39056, 39060, 39064 and so on), with one gap
            // of eight after the GetLong read in SeedPositionThird, so inserting a tag shifts
            // every later index.
            int dutyKey = IntConstants.Get(39056);
            // A tag's bool is true for any nonzero constant: both 1 and -1 give true, and only 0
            // gives false. The trailing tags use the one-argument constructor and pass no flag,
            // and the list keeps the order written here.
            var dutyList = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(17908), IntConstants.Get(39060) != 0),
                new DutyTag(StringTable.Get(18009), IntConstants.Get(39064) != 0),
                new DutyTag(StringTable.Get(18188), IntConstants.Get(39068) != 0),
                new DutyTag(StringTable.Get(18024), IntConstants.Get(39072) != 0),
                new DutyTag(StringTable.Get(17990), IntConstants.Get(39076) != 0),
                new DutyTag(StringTable.Get(18351), IntConstants.Get(39080) != 0),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(39084) != 0),
                new DutyTag(StringTable.Get(18332)),
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(18270)),
                new DutyTag(StringTable.Get(18441)),
                new DutyTag(StringTable.Get(18298)),
            };
            duties.Add((RoleDuty)dutyKey, dutyList);

            // The dictionary is fetched again rather than reusing duties. If both calls yield the
            // same dictionary, dutyKey1 must differ from dutyKey, or the Add below throws.
            Dictionary<RoleDuty, List<DutyTag>> duties1 = DutyLookup.GetDuties(position);
            int dutyKey1 = IntConstants.Get(39088);
            var dutyList1 = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(17908), IntConstants.Get(39092) != 0),
                new DutyTag(StringTable.Get(18009), IntConstants.Get(39096) != 0),
                new DutyTag(StringTable.Get(18188), IntConstants.Get(39100) != 0),
                new DutyTag(StringTable.Get(18024), IntConstants.Get(39104) != 0),
                new DutyTag(StringTable.Get(17990), IntConstants.Get(39108) != 0),
                new DutyTag(StringTable.Get(18351), IntConstants.Get(39112) != 0),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(39116) != 0),
                new DutyTag(StringTable.Get(18332)),
                new DutyTag(StringTable.Get(18475)),
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(18270)),
                new DutyTag(StringTable.Get(18441)),
                new DutyTag(StringTable.Get(18298)),
            };
            duties1.Add((RoleDuty)dutyKey1, dutyList1);
            // Runs only after both duty lists are added, so a failed Add leaves this position out
            // of Positions.
            Positions.Add(position);
        }

        /// <summary>
        /// Seeds a position with two duties whose tag lists are identical in content and order.
        /// Only the duty keys and the flag constants differ, so the same tag can be flagged under
        /// one duty and not the other.
        /// </summary>
        private static void SeedPositionSecond()
        {
            PositionDuties position = new PositionDuties();
            // The constant is reinterpreted as uint and then widened to long before the enum cast,
            // so it is zero-extended. For example, an int of -1 becomes the long 4294967295, not
            // -1, before it is cast to PositionRole.
            PositionAssigner.SetRole(position, (PositionRole)(long)(uint)IntConstants.Get(39120));

            Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
            int dutyKey = IntConstants.Get(39124);
            var dutyList = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18207), IntConstants.Get(39128) != 0),
                new DutyTag(StringTable.Get(18228), IntConstants.Get(39132) != 0),
                new DutyTag(StringTable.Get(18243), IntConstants.Get(39136) != 0),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(39140) != 0),
                new DutyTag(StringTable.Get(18389), IntConstants.Get(39144) != 0),
                new DutyTag(StringTable.Get(18091), IntConstants.Get(39148) != 0),
                new DutyTag(StringTable.Get(18415), IntConstants.Get(39152) != 0),
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(18043)),
                new DutyTag(StringTable.Get(17870)),
                new DutyTag(StringTable.Get(18298)),
            };
            // Same duplicate-key rule as above: a key already present makes Add throw and skips
            // the Positions.Add call.
            duties.Add((RoleDuty)dutyKey, dutyList);

            Dictionary<RoleDuty, List<DutyTag>> duties1 = DutyLookup.GetDuties(position);
            int dutyKey1 = IntConstants.Get(39156);
            var dutyList1 = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18207), IntConstants.Get(39160) != 0),
                new DutyTag(StringTable.Get(18228), IntConstants.Get(39164) != 0),
                new DutyTag(StringTable.Get(18243), IntConstants.Get(39168) != 0),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(39172) != 0),
                new DutyTag(StringTable.Get(18389), IntConstants.Get(39176) != 0),
                new DutyTag(StringTable.Get(18091), IntConstants.Get(39180) != 0),
                new DutyTag(StringTable.Get(18415), IntConstants.Get(39184) != 0),
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(18043)),
                new DutyTag(StringTable.Get(17870)),
                new DutyTag(StringTable.Get(18298)),
            };
            duties1.Add((RoleDuty)dutyKey1, dutyList1);
            Positions.Add(position);
        }

        /// <summary>
        /// Seeds a position with a single duty of thirteen tags, seven of them flagged. Compared
        /// with the first method, 18270 is moved into the flagged part, while 17990 is left
        /// unflagged.
        /// </summary>
        private static void SeedPositionThird()
        {
            PositionDuties position = new PositionDuties();
            // GetLong reads a 64-bit value directly, so no int-to-long conversion happens before
            // the enum cast.
            PositionAssigner.SetRole(position, (PositionRole)IntConstants.GetLong(39188));

            Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
            int dutyKey = IntConstants.Get(39196);
            var dutyList = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(17908), IntConstants.Get(39200) != 0),
                new DutyTag(StringTable.Get(18009), IntConstants.Get(39204) != 0),
                new DutyTag(StringTable.Get(18188), IntConstants.Get(39208) != 0),
                new DutyTag(StringTable.Get(18024), IntConstants.Get(39212) != 0),
                new DutyTag(StringTable.Get(18351), IntConstants.Get(39216) != 0),
                new DutyTag(StringTable.Get(18372), IntConstants.Get(39220) != 0),
                new DutyTag(StringTable.Get(18270), IntConstants.Get(39224) != 0),
                new DutyTag(StringTable.Get(18332)),
                new DutyTag(StringTable.Get(18475)),
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(17990)),
                new DutyTag(StringTable.Get(17893)),
                new DutyTag(StringTable.Get(18441)),
            };
            duties.Add((RoleDuty)dutyKey, dutyList);
            // Only one duty is added here, so the position's dictionary gains a single entry from
            // this method.
            Positions.Add(position);
        }

        /// <summary>
        /// Seeds a single duty with five flagged and three unflagged tags, the shortest list in
        /// these methods.
        /// </summary>
        private static void SeedPositionFourth()
        {
            PositionDuties position = new PositionDuties();
            // The role constant goes through the plain int cast, as in SeedPositionFirst.
            PositionAssigner.SetRole(position, (PositionRole)IntConstants.Get(39228));

            Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
            int dutyKey = IntConstants.Get(39232);
            var dutyList = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18475), IntConstants.Get(39236) != 0),
                new DutyTag(StringTable.Get(17908), IntConstants.Get(39240) != 0),
                new DutyTag(StringTable.Get(17965), IntConstants.Get(39244) != 0),
                new DutyTag(StringTable.Get(18024), IntConstants.Get(39248) != 0),
                new DutyTag(StringTable.Get(18351), IntConstants.Get(39252) != 0),
                new DutyTag(StringTable.Get(18043)),
                new DutyTag(StringTable.Get(18091)),
                new DutyTag(StringTable.Get(17893)),
            };
            duties.Add((RoleDuty)dutyKey, dutyList);
            Positions.Add(position);
        }

        /// <summary>
        /// Seeds two duties that share the same nine unflagged tags. The first has three flagged
        /// tags; the second puts a flagged 18475 ahead of those three, so it holds four.
        /// </summary>
        private static void SeedPositionFifth()
        {
            PositionDuties position = new PositionDuties();
            PositionAssigner.SetRole(position, (PositionRole)IntConstants.Get(39256));

            // This is the only method whose first list has fewer flagged tags than unflagged ones,
            // three against nine.
            Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
            int dutyKey = IntConstants.Get(39260);
            var dutyList = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18141), IntConstants.Get(39264) != 0),
                new DutyTag(StringTable.Get(18283), IntConstants.Get(39268) != 0),
                new DutyTag(StringTable.Get(18298), IntConstants.Get(39272) != 0),
                new DutyTag(StringTable.Get(17908)),
                new DutyTag(StringTable.Get(18009)),
                new DutyTag(StringTable.Get(18207)),
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(18228)),
                new DutyTag(StringTable.Get(17990)),
                new DutyTag(StringTable.Get(18243)),
                new DutyTag(StringTable.Get(18372)),
                new DutyTag(StringTable.Get(18389)),
            };
            duties.Add((RoleDuty)dutyKey, dutyList);

            Dictionary<RoleDuty, List<DutyTag>> duties1 = DutyLookup.GetDuties(position);
            int dutyKey1 = IntConstants.Get(39276);
            // The flag constants run from 39280 to 39292, one per flagged tag, and continue the
            // four-step sequence from the first list's key at 39276.
            var dutyList1 = new List<DutyTag>
            {
                new DutyTag(StringTable.Get(18475), IntConstants.Get(39280) != 0),
                new DutyTag(StringTable.Get(18141), IntConstants.Get(39284) != 0),
                new DutyTag(StringTable.Get(18283), IntConstants.Get(39288) != 0),
                new DutyTag(StringTable.Get(18298), IntConstants.Get(39292) != 0),
                new DutyTag(StringTable.Get(17908)),
                new DutyTag(StringTable.Get(18009)),
                new DutyTag(StringTable.Get(18207)),
                new DutyTag(StringTable.Get(17965)),
                new DutyTag(StringTable.Get(18228)),
                new DutyTag(StringTable.Get(17990)),
                new DutyTag(StringTable.Get(18243)),
                new DutyTag(StringTable.Get(18372)),
                new DutyTag(StringTable.Get(18389)),
            };
            duties1.Add((RoleDuty)dutyKey1, dutyList1);
            // Runs last, as in the other methods, after both duty lists have been added to the
            // position's dictionary.
            Positions.Add(position);
        }
    }
}
