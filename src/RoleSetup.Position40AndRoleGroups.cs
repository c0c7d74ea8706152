/*
 * Builds the fixed role and duty data the editor works from. AddPlayer creates one position
 * object, gives it a role, fills the duty dictionary obtained for it with one duty and its tags,
 * and only then appends the object to the shared static Positions list. The four getters each
 * return a fresh list of role values read from the integer constant table in a fixed order,
 * grouped as central defence, midfield, attack and wide play. Every role, duty, flag and tag text
 * is read from the constant and string tables at call time rather than kept in fields here.
 */
namespace App2
{
    internal sealed partial class RoleSetup
    {
        /// <summary>
        /// Registers a single position with one duty; all work is done on a local object, so a
        /// failure before the last step leaves Positions unchanged.
        /// </summary>
        private static void AddPlayer()
        {
            App2.PositionDuties positionDuties = new PositionDuties();
            App2.PositionAssigner.Assign(positionDuties, (FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39296));
            // The duty and its tags are stored at the end of this method in the dictionary
            // returned here for this position.
            System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> duties = App2.DutyLookup.GetDuties(positionDuties);
            // Read as an int and cast to the duty type only when it becomes the dictionary key
            // below.
            int duty = App2.IntConstants.Get(39304);
            System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
            // Each of these eight tags takes its flag from a constant: any nonzero value gives
            // true and only zero gives false, so 1 and -1 both set the flag.
            tags.Add(new DutyTag(App2.StringTable.Get(17908), App2.IntConstants.Get(39308) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18009), App2.IntConstants.Get(39312) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18188), App2.IntConstants.Get(39316) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17965), App2.IntConstants.Get(39320) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18024), App2.IntConstants.Get(39324) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(17990), App2.IntConstants.Get(39328) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18351), App2.IntConstants.Get(39332) != 0));
            tags.Add(new DutyTag(App2.StringTable.Get(18270), App2.IntConstants.Get(39336) != 0));
            // The last three tags use the constructor without a flag, so their flag state is
            // whatever that constructor sets; the list keeps the order of these Add calls.
            tags.Add(new DutyTag(App2.StringTable.Get(18475)));
            tags.Add(new DutyTag(App2.StringTable.Get(18430)));
            tags.Add(new DutyTag(App2.StringTable.Get(17893)));
            // Dictionary.Add throws ArgumentException if this duty key is already present, and
            // since Positions is only updated on the next line, a duplicate leaves the position
            // unregistered.
            duties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
            // Appending last means that, from this method, Positions only receives a position
            // whose role and duty are already filled in.
            App2.RoleSetup.Positions.Add(positionDuties);
        }
        /// <summary>
        /// Returns two central defence roles in a new list on every call, so a caller may change it
        /// without affecting later calls.
        /// </summary>
        internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> GetCentreBackRoles()
        {
            System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> roles = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole>();
            // The int constant is widened to long before the enum cast; widening keeps the sign,
            // so a negative constant stays negative.
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39340));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39344));
            return roles;
        }
        /// <summary>
        /// Returns ten midfield roles, built fresh on each call in the order listed.
        /// </summary>
        internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> GetMidfieldRoles()
        {
            System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> roles = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole>();
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39348));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39352));
            // Entries mix int reads widened to long with direct 64-bit reads; both end in the same
            // cast to the role type.
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39356));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39364));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39368));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39376));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39380));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39384));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39392));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39396));
            return roles;
        }
        /// <summary>
        /// Returns twenty attacking roles in a new list; any caller that relies on position in the
        /// list gets the order of these Add calls.
        /// </summary>
        internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> GetAttackingRoles()
        {
            System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> roles = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole>();
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39400));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39404));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39412));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39416));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39420));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39424));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39428));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39432));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39436));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39440));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39448));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39456));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39460));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39468));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39476));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39484));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39492));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39496));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39504));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39512));
            return roles;
        }
        /// <summary>
        /// Returns eight wide roles in a new list built on each call.
        /// </summary>
        internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> GetWideRoles()
        {
            System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole> roles = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.PositionRole>();
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39516));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39520));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39524));
            // This entry passes through uint first, which zero-extends instead of sign-extending:
            // an int of -1 becomes 4294967295 here, where the other int entries would give -1.
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)(ulong)(uint)App2.IntConstants.Get(39528));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39532));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39540));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)(long)App2.IntConstants.Get(39544));
            roles.Add((FMRTE_Framework.GameObjects.PositionRole)App2.IntConstants.GetLong(39548));
            return roles;
        }
    }
}
