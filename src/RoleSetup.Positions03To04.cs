/*
 * Builds position entries for the role table, each paired with role duty variants and their duty
 * tag lists. Each method creates one PositionDuties object and gives it a role through
 * PositionAssigner. It then fetches a duty collection from DutyLookup three times for that same
 * object, each time adding a role duty paired with a fresh list of DutyTag entries. Roles, role
 * duties and chosen flags are read from IntConstants by numeric key, and tag names come from
 * StringTable. Positions receives the object only after all three lists are added.
 */
using log4net;
using System.Collections.Generic;
using System.Text;

namespace App2
{
    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Fills one position with three role duty variants, each holding 17 tags drawn from the
        /// same pool of names.
        /// </summary>
        private static void AddFirstRoster()
        {
            // This single object is shared by all three duty lookups below and is the one finally
            // added to Positions.
            PositionDuties obj = new PositionDuties();
            // The role is assigned before any duties are fetched, and every later lookup uses this
            // same object.
            PositionAssigner.SetRole(obj, (FMRTE_Framework.GameObjects.PositionRole)IntConstants.Get(36856));
            // The role duty and tag list built next are added to whatever collection this call
            // returns for obj.
            var tmp = DutyLookup.GetDuties(obj);
            // The IntConstants keys step by four per read and run without gaps through this
            // method, from 36856 up to 37072.
            FMRTE_Framework.GameObjects.RoleDuty roleDuty = (FMRTE_Framework.GameObjects.RoleDuty)IntConstants.Get(36860);
            List<DutyTag> list = new List<DutyTag>();
            // A tag is marked as chosen only when its looked-up integer is nonzero, so any nonzero
            // value, negative ones included, gives true.
            list.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(36864) != 0));
            list.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(36868) != 0));
            list.Add(new DutyTag(StringTable.GetString(18156), IntConstants.Get(36872) != 0));
            list.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(36876) != 0));
            list.Add(new DutyTag(StringTable.GetString(18171), IntConstants.Get(36880) != 0));
            list.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(36884) != 0));
            list.Add(new DutyTag(StringTable.GetString(18207), IntConstants.Get(36888) != 0));
            list.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(36892) != 0));
            list.Add(new DutyTag(StringTable.GetString(18228), IntConstants.Get(36896) != 0));
            list.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(36900) != 0));
            list.Add(new DutyTag(StringTable.GetString(18043), IntConstants.Get(36904) != 0));
            list.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(36908) != 0));
            list.Add(new DutyTag(StringTable.GetString(18243), IntConstants.Get(36912) != 0));
            list.Add(new DutyTag(StringTable.GetString(17870), IntConstants.Get(36916) != 0));
            list.Add(new DutyTag(StringTable.GetString(18270), IntConstants.Get(36920) != 0));
            list.Add(new DutyTag(StringTable.GetString(18283), IntConstants.Get(36924) != 0));
            list.Add(new DutyTag(StringTable.GetString(18298), IntConstants.Get(36928) != 0));
            // Each variant gets its own list, because the list is built fresh before every Add and
            // never reused.
            tmp.Add(roleDuty, list);
            // GetDuties is called again for the same obj rather than reusing tmp, and its result
            // takes the second variant.
            var secondDuties = DutyLookup.GetDuties(obj);
            // The variant key 36932 follows the last flag key of the first variant, 36928, by
            // four.
            FMRTE_Framework.GameObjects.RoleDuty secondRoleDuty = (FMRTE_Framework.GameObjects.RoleDuty)IntConstants.Get(36932);
            list = new List<DutyTag>();
            // The tags come in the same 17 names and the same order as the first variant; only the
            // flag keys differ.
            list.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(36936) != 0));
            list.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(36940) != 0));
            list.Add(new DutyTag(StringTable.GetString(18156), IntConstants.Get(36944) != 0));
            list.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(36948) != 0));
            list.Add(new DutyTag(StringTable.GetString(18171), IntConstants.Get(36952) != 0));
            list.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(36956) != 0));
            list.Add(new DutyTag(StringTable.GetString(18207), IntConstants.Get(36960) != 0));
            list.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(36964) != 0));
            list.Add(new DutyTag(StringTable.GetString(18228), IntConstants.Get(36968) != 0));
            list.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(36972) != 0));
            list.Add(new DutyTag(StringTable.GetString(18043), IntConstants.Get(36976) != 0));
            list.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(36980) != 0));
            list.Add(new DutyTag(StringTable.GetString(18243), IntConstants.Get(36984) != 0));
            list.Add(new DutyTag(StringTable.GetString(17870), IntConstants.Get(36988) != 0));
            list.Add(new DutyTag(StringTable.GetString(18270), IntConstants.Get(36992) != 0));
            list.Add(new DutyTag(StringTable.GetString(18283), IntConstants.Get(36996) != 0));
            list.Add(new DutyTag(StringTable.GetString(18298), IntConstants.Get(37000) != 0));
            secondDuties.Add(secondRoleDuty, list);
            // The third variant is added through a third GetDuties call on the same obj.
            var thirdDuties = DutyLookup.GetDuties(obj);
            FMRTE_Framework.GameObjects.RoleDuty thirdRoleDuty = (FMRTE_Framework.GameObjects.RoleDuty)IntConstants.Get(37004);
            list = new List<DutyTag>();
            // Unlike the first two variants, this list leaves out the tag for 18207.
            list.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(37008) != 0));
            list.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(37012) != 0));
            list.Add(new DutyTag(StringTable.GetString(18156), IntConstants.Get(37016) != 0));
            list.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(37020) != 0));
            list.Add(new DutyTag(StringTable.GetString(18171), IntConstants.Get(37024) != 0));
            list.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(37028) != 0));
            list.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(37032) != 0));
            list.Add(new DutyTag(StringTable.GetString(18228), IntConstants.Get(37036) != 0));
            list.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(37040) != 0));
            list.Add(new DutyTag(StringTable.GetString(18043), IntConstants.Get(37044) != 0));
            list.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(37048) != 0));
            list.Add(new DutyTag(StringTable.GetString(18243), IntConstants.Get(37052) != 0));
            list.Add(new DutyTag(StringTable.GetString(17870), IntConstants.Get(37056) != 0));
            list.Add(new DutyTag(StringTable.GetString(18270), IntConstants.Get(37060) != 0));
            // The 18091 tag is found only in this third variant, placed between 18270 and 18283.
            list.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(37064) != 0));
            list.Add(new DutyTag(StringTable.GetString(18283), IntConstants.Get(37068) != 0));
            list.Add(new DutyTag(StringTable.GetString(18298), IntConstants.Get(37072) != 0));
            thirdDuties.Add(thirdRoleDuty, list);
            // The object is added only after all three variants are filled, so Positions never
            // gets a partly built entry from this method.
            Positions.Add(obj);
        }

        /// <summary>
        /// Builds a second position in the same three-step way, but each variant holds only 12
        /// tags. Some tags get a flag and the rest are made with the name alone.
        /// </summary>
        private static void AddSecondRoster()
        {
            PositionDuties obj = new PositionDuties();
            // The keys pick up at 37076, four past the last key read by AddFirstRoster, and keep
            // stepping by four.
            PositionAssigner.SetRole(obj, (FMRTE_Framework.GameObjects.PositionRole)IntConstants.Get(37076));
            var tmp = DutyLookup.GetDuties(obj);
            FMRTE_Framework.GameObjects.RoleDuty roleDuty = (FMRTE_Framework.GameObjects.RoleDuty)IntConstants.Get(37080);
            List<DutyTag> list = new List<DutyTag>();
            // The first five tags here take a flag from IntConstants, while the seven after them
            // take none.
            list.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(37084) != 0));
            list.Add(new DutyTag(StringTable.GetString(18156), IntConstants.Get(37088) != 0));
            list.Add(new DutyTag(StringTable.GetString(18171), IntConstants.Get(37092) != 0));
            list.Add(new DutyTag(StringTable.GetString(17870), IntConstants.Get(37096) != 0));
            list.Add(new DutyTag(StringTable.GetString(18283), IntConstants.Get(37100) != 0));
            // This tag uses the one-argument DutyTag constructor and passes no chosen flag, so
            // whatever default that constructor sets applies.
            list.Add(new DutyTag(StringTable.GetString(18207)));
            list.Add(new DutyTag(StringTable.GetString(17965)));
            list.Add(new DutyTag(StringTable.GetString(18228)));
            list.Add(new DutyTag(StringTable.GetString(18043)));
            list.Add(new DutyTag(StringTable.GetString(17990)));
            list.Add(new DutyTag(StringTable.GetString(18243)));
            list.Add(new DutyTag(StringTable.GetString(18298)));
            tmp.Add(roleDuty, list);
            // As in the first method, every variant comes from a fresh GetDuties call on the same
            // obj.
            var secondDuties = DutyLookup.GetDuties(obj);
            FMRTE_Framework.GameObjects.RoleDuty secondRoleDuty = (FMRTE_Framework.GameObjects.RoleDuty)IntConstants.Get(37104);
            list = new List<DutyTag>();
            // In this variant seven tags carry looked-up flags; the five tags from 18156 onward
            // are added with names only.
            list.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(37108) != 0));
            list.Add(new DutyTag(StringTable.GetString(18171), IntConstants.Get(37112) != 0));
            list.Add(new DutyTag(StringTable.GetString(18207), IntConstants.Get(37116) != 0));
            list.Add(new DutyTag(StringTable.GetString(18228), IntConstants.Get(37120) != 0));
            list.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(37124) != 0));
            list.Add(new DutyTag(StringTable.GetString(18243), IntConstants.Get(37128) != 0));
            list.Add(new DutyTag(StringTable.GetString(18283), IntConstants.Get(37132) != 0));
            // The tags for 18156 and 17870, which carried flags in the first variant, appear here
            // without one.
            list.Add(new DutyTag(StringTable.GetString(18156)));
            list.Add(new DutyTag(StringTable.GetString(17965)));
            list.Add(new DutyTag(StringTable.GetString(18043)));
            list.Add(new DutyTag(StringTable.GetString(17870)));
            list.Add(new DutyTag(StringTable.GetString(18298)));
            secondDuties.Add(secondRoleDuty, list);
            // The third variant reads flag keys 37140 to 37168, which is eight flags, and adds
            // four name-only tags after them.
            var thirdDuties = DutyLookup.GetDuties(obj);
            FMRTE_Framework.GameObjects.RoleDuty thirdRoleDuty = (FMRTE_Framework.GameObjects.RoleDuty)IntConstants.Get(37136);
            list = new List<DutyTag>();
            list.Add(new DutyTag(StringTable.GetString(18141), IntConstants.Get(37140) != 0));
            list.Add(new DutyTag(StringTable.GetString(18171), IntConstants.Get(37144) != 0));
            list.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(37148) != 0));
            list.Add(new DutyTag(StringTable.GetString(18043), IntConstants.Get(37152) != 0));
            list.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(37156) != 0));
            list.Add(new DutyTag(StringTable.GetString(17870), IntConstants.Get(37160) != 0));
            // The 18091 tag appears only in this third variant of the second position, matching
            // where it first appears in the first position.
            list.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(37164) != 0));
            list.Add(new DutyTag(StringTable.GetString(18283), IntConstants.Get(37168) != 0));
            // Every list here still holds 12 distinct names, the flagged ones first and the
            // name-only ones after.
            list.Add(new DutyTag(StringTable.GetString(18156)));
            list.Add(new DutyTag(StringTable.GetString(18228)));
            list.Add(new DutyTag(StringTable.GetString(18243)));
            list.Add(new DutyTag(StringTable.GetString(18298)));
            thirdDuties.Add(thirdRoleDuty, list);
            // As above, the position is added only once all three variants are in place.
            Positions.Add(obj);
        }
    }
}
