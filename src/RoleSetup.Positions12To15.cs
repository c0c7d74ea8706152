/*
 * Builds four position entries, each by the same steps: create a PositionDuties, give it a role
 * with PositionAssigner.Assign, fetch its duty dictionary through DutyLookup.GetDuties, then store
 * one or more duty keys, each with a freshly built ordered list of DutyTag objects. Role numbers,
 * duty keys, flag values and tag labels are all read through IntConstants and StringTable lookups.
 * Each builder passes its position to the shared Positions collection only as its last step, after
 * every duty list has been stored.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Gives one position three duties, with 9, 12 and 15 tags in that order. Each call builds
        /// a fresh PositionDuties, so calling it again passes another separate object to
        /// Positions.Add instead of changing the earlier one.
        /// </summary>
        private static void BuildFirstLoadout()
        {
            App2.PositionDuties position;
            position = new PositionDuties();
            // The explicit cast to PositionRole never checks that the number names a defined
            // member, and Assign runs before GetDuties is given the position.
            App2.PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.Get(37688));
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> firstDuties;
            // The duty lists go into whichever dictionary GetDuties returns; this method keeps no
            // dictionary of its own.
            firstDuties = App2.DutyLookup.GetDuties(position);
            int firstDuty;
            firstDuty = App2.IntConstants.Get(37692);
            System.Collections.Generic.List<App2.DutyTag> tags;
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            // Tags are appended in call order, so their list index follows these lines: here
            // indices 0, 2 and 4 use the label-only constructor, while indices 1, 3 and 5 to 8
            // also carry a flag.
            tags.Add(new DutyTag(App2.StringTable.Get(18315)));
            // The flag is true for any nonzero constant: a stored 0 gives false, while 1 and -1
            // both give true.
            tags.Add(new DutyTag(App2.StringTable.Get(18156), App2.IntConstants.Get(37696) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18009)));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37700) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18043)));
            tags.Add(new DutyTag(App2.StringTable.Get(17870), App2.IntConstants.Get(37704) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18372), App2.IntConstants.Get(37708) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18389), App2.IntConstants.Get(37712) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18415), App2.IntConstants.Get(37716) != 0));
            // Dictionary.Add throws ArgumentException if this duty key is already present; the
            // method then stops before Positions.Add and the position is left out.
            firstDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)firstDuty, tags);
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> secondDuties;
            secondDuties = App2.DutyLookup.GetDuties(position);
            int secondDuty;
            secondDuty = App2.IntConstants.Get(37720);
            // A new list is assigned rather than clearing the old one because the dictionary holds
            // a reference to the first duty's list, so Clear here would empty the tags already
            // stored under firstDuty.
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            // The same StringTable labels recur across duties, but each new DutyTag is a separate
            // object, so changing a tag in one duty's list does not touch another's.
            tags.Add(new DutyTag(App2.StringTable.Get(18315)));
            tags.Add(new DutyTag(App2.StringTable.Get(18156), App2.IntConstants.Get(37724) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18332)));
            tags.Add(new DutyTag(App2.StringTable.Get(18009), App2.IntConstants.Get(37728) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18043)));
            tags.Add(new DutyTag(App2.StringTable.Get(18171), App2.IntConstants.Get(37732) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18091)));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37736) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17870), App2.IntConstants.Get(37740) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18372), App2.IntConstants.Get(37744) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18389), App2.IntConstants.Get(37748) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18415), App2.IntConstants.Get(37752) != 0));
            // If secondDuty equals firstDuty and GetDuties returned the same dictionary both
            // times, this Add throws instead of replacing the first list.
            secondDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)secondDuty, tags);
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> thirdDuties;
            thirdDuties = App2.DutyLookup.GetDuties(position);
            int thirdDuty;
            thirdDuty = App2.IntConstants.Get(37756);
            // The 15-tag list reorders the shared labels: 18156 now comes first without a flag and
            // 18315 follows with one, the reverse of the first two duties.
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            tags.Add(new DutyTag(App2.StringTable.Get(18156)));
            tags.Add(new DutyTag(App2.StringTable.Get(18315), App2.IntConstants.Get(37760) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18009)));
            tags.Add(new DutyTag(App2.StringTable.Get(18332), App2.IntConstants.Get(37764) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18043)));
            tags.Add(new DutyTag(App2.StringTable.Get(18171), App2.IntConstants.Get(37768) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18430)));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37772) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18406)));
            tags.Add(new DutyTag(App2.StringTable.Get(18351), App2.IntConstants.Get(37776) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17870), App2.IntConstants.Get(37780) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18372), App2.IntConstants.Get(37784) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18389), App2.IntConstants.Get(37788) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18091), App2.IntConstants.Get(37792) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18415), App2.IntConstants.Get(37796) != 0));
            thirdDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)thirdDuty, tags);
            // Adding the position last means it reaches Positions only once all three duties are
            // stored.
            Positions.Add(position);
        }

        /// <summary>
        /// Gives one position two duties of 8 and 11 tags. The second list keeps all eight of the
        /// first list's labels in the same order, with 17965 and 18332 added in front and 18351
        /// added before the final 18270.
        /// </summary>
        private static void BuildSecondLoadout()
        {
            App2.PositionDuties position;
            position = new PositionDuties();
            App2.PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.Get(37800));
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> firstDuties;
            firstDuties = App2.DutyLookup.GetDuties(position);
            int firstDuty;
            firstDuty = App2.IntConstants.Get(37804);
            System.Collections.Generic.List<App2.DutyTag> tags;
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            tags.Add(new DutyTag(App2.StringTable.Get(18430)));
            // From index 3 on, every tag in this list carries a flag, so indices 0 and 2 are its
            // only label-only entries.
            tags.Add(new DutyTag(App2.StringTable.Get(17908), App2.IntConstants.Get(37808) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18372)));
            tags.Add(new DutyTag(App2.StringTable.Get(18009), App2.IntConstants.Get(37812) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18188), App2.IntConstants.Get(37816) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18024), App2.IntConstants.Get(37820) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37824) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18270), App2.IntConstants.Get(37828) != 0));
            firstDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)firstDuty, tags);
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> secondDuties;
            secondDuties = App2.DutyLookup.GetDuties(position);
            int secondDuty;
            secondDuty = App2.IntConstants.Get(37832);
            // Reassigned for the same reason as in the first builder: the list stored under
            // firstDuty must stay intact.
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            tags.Add(new DutyTag(App2.StringTable.Get(17965)));
            tags.Add(new DutyTag(App2.StringTable.Get(18332), App2.IntConstants.Get(37836) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18430)));
            tags.Add(new DutyTag(App2.StringTable.Get(17908), App2.IntConstants.Get(37840) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18372)));
            tags.Add(new DutyTag(App2.StringTable.Get(18009), App2.IntConstants.Get(37844) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18188), App2.IntConstants.Get(37848) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18024), App2.IntConstants.Get(37852) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37856) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18351), App2.IntConstants.Get(37860) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18270), App2.IntConstants.Get(37864) != 0));
            // Using Add rather than the indexer means a key that is already present raises an
            // error instead of silently overwriting the stored list.
            secondDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)secondDuty, tags);
            Positions.Add(position);
        }

        /// <summary>
        /// Builds a position with a single duty of 11 tags, and is the only builder that reads its
        /// role number with GetLong.
        /// </summary>
        private static void BuildThirdLoadout()
        {
            App2.PositionDuties position;
            position = new PositionDuties();
            // The long is converted straight to PositionRole; like the int casts elsewhere, this
            // conversion does not check for a defined member.
            App2.PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)(App2.IntConstants.GetLong(37868)));
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> duties;
            // Only one duty key is added here, so Add can throw only if the dictionary from
            // GetDuties already holds that key.
            duties = App2.DutyLookup.GetDuties(position);
            int duty;
            duty = App2.IntConstants.Get(37876);
            System.Collections.Generic.List<App2.DutyTag> tags;
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            // Label-only and flagged tags alternate from index 0 through index 9, and index 10 is
            // flagged as well.
            tags.Add(new DutyTag(App2.StringTable.Get(18141)));
            tags.Add(new DutyTag(App2.StringTable.Get(18171), App2.IntConstants.Get(37880) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18156)));
            tags.Add(new DutyTag(App2.StringTable.Get(17965), App2.IntConstants.Get(37884) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18009)));
            tags.Add(new DutyTag(App2.StringTable.Get(18024), App2.IntConstants.Get(37888) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18243)));
            tags.Add(new DutyTag(App2.StringTable.Get(18043), App2.IntConstants.Get(37892) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18298)));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37896) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17870), App2.IntConstants.Get(37900) != 0));
            duties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
            Positions.Add(position);
        }

        /// <summary>
        /// Builds a position with two duties of 11 and 12 tags, both of which alternate strictly
        /// between label-only and flagged tags, starting with a label-only tag at index 0.
        /// </summary>
        private static void BuildFourthLoadout()
        {
            App2.PositionDuties position;
            position = new PositionDuties();
            App2.PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.Get(37904));
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> firstDuties;
            firstDuties = App2.DutyLookup.GetDuties(position);
            int firstDuty;
            firstDuty = App2.IntConstants.Get(37908);
            System.Collections.Generic.List<App2.DutyTag> tags;
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            // Index 0 uses label 18456, which appears in this builder and in no other list.
            tags.Add(new DutyTag(App2.StringTable.Get(18456)));
            tags.Add(new DutyTag(App2.StringTable.Get(17908), App2.IntConstants.Get(37912) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18024)));
            tags.Add(new DutyTag(App2.StringTable.Get(18009), App2.IntConstants.Get(37916) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18351)));
            tags.Add(new DutyTag(App2.StringTable.Get(18188), App2.IntConstants.Get(37920) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17870)));
            tags.Add(new DutyTag(App2.StringTable.Get(17965), App2.IntConstants.Get(37924) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18372)));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37928) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18270)));
            // The first list ends on a label-only tag at index 10, so it has six label-only and
            // five flagged entries.
            firstDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)firstDuty, tags);
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<App2.DutyTag>> secondDuties;
            secondDuties = App2.DutyLookup.GetDuties(position);
            int secondDuty;
            secondDuty = App2.IntConstants.Get(37932);
            tags = new System.Collections.Generic.List<App2.DutyTag>();
            // Index 0 is label 18475, which no other list uses. Label 18456 drops to index 2, and
            // 18351 moves from a label-only slot at index 4 to the flagged last slot.
            tags.Add(new DutyTag(App2.StringTable.Get(18475)));
            tags.Add(new DutyTag(App2.StringTable.Get(17908), App2.IntConstants.Get(37936) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18456)));
            tags.Add(new DutyTag(App2.StringTable.Get(18009), App2.IntConstants.Get(37940) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18024)));
            tags.Add(new DutyTag(App2.StringTable.Get(18188), App2.IntConstants.Get(37944) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18043)));
            tags.Add(new DutyTag(App2.StringTable.Get(17965), App2.IntConstants.Get(37948) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18372)));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(37952) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18270)));
            tags.Add(new DutyTag(App2.StringTable.Get(18351), App2.IntConstants.Get(37956) != 0));
            secondDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)secondDuty, tags);
            // As in every builder, this is the last step, so if either Add above throws, this call
            // leaves Positions unchanged.
            Positions.Add(position);
        }
    }
}
