/*
 * Builds five tactical positions, each in its own static method of the partial RoleSetup class,
 * and appends each finished one to the shared Positions list. Every method follows the same path:
 * create a PositionDuties, give it a role read from IntConstants through PositionAssigner.Assign,
 * fetch its duty dictionary from DutyLookup.GetDuties, fill a new ordered list of DutyTag entries
 * with text from StringTable, store that list under a duty key, and only then add the position.
 * Only the secondary setup stores two duties; the other four store one each.
 */
namespace App2
{
	internal sealed partial class RoleSetup
	{
		/// <summary>
		/// Builds a position with one duty and seventeen tags, where the even-numbered tags, second
		/// through sixteenth, carry a flag and the rest use the one-argument DutyTag constructor.
		/// </summary>
		private static void AddPrimaryRoleSetup()
		{
			PositionDuties position = new PositionDuties();
			// The role is read as a long and cast straight to the PositionRole enum, so the stored
			// number must match a defined member for the role to mean anything downstream.
			PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)IntConstants.GetLong(38372));
			// The duties dictionary is fetched after the role is assigned, so it is taken from the
			// position in its final role.
			System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> roleDuties = DutyLookup.GetDuties(position);
			// The duty key is read as an int here but only cast to RoleDuty when the list is
			// stored below.
			int duty = IntConstants.Get(38380);
			System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
			tags.Add(new DutyTag(StringTable.GetString(18141)));
			// A flag is true for any nonzero constant: a stored 0 gives false, while 1 or -1 both
			// give true.
			tags.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(38384) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18156)));
			tags.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(38388) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18171)));
			tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38392) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18043)));
			tags.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(38396) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18270)));
			tags.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(38400) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18091)));
			tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(38404) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18441)));
			tags.Add(new DutyTag(StringTable.GetString(17870), IntConstants.Get(38408) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18415)));
			tags.Add(new DutyTag(StringTable.GetString(18372), IntConstants.Get(38412) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18298)));
			// Dictionary.Add throws ArgumentException if this duty key is already present, and
			// then Positions.Add below is never reached.
			roleDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
			// Adding last means a position reaches the shared list only after all of its tags are
			// stored; any exception earlier leaves the list unchanged.
			Positions.Add(position);
		}
		/// <summary>
		/// Builds a position with two duties of thirteen and fourteen tags. Many tag strings appear
		/// in both lists, but in a different order and with different flags.
		/// </summary>
		private static void AddSecondaryRoleSetup()
		{
			PositionDuties position = new PositionDuties();
			// Unlike the other setups, this one reads the role as an int and widens it to long
			// before the enum cast; the widening keeps the same number, so the resulting role is
			// identical.
			PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)(long)IntConstants.Get(38416));
			System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> roleDuties = DutyLookup.GetDuties(position);
			int duty = IntConstants.Get(38420);
			System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
			tags.Add(new DutyTag(StringTable.GetString(18475)));
			tags.Add(new DutyTag(StringTable.GetString(18332), IntConstants.Get(38424) != 0));
			tags.Add(new DutyTag(StringTable.GetString(17908)));
			tags.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(38428) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18456)));
			tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38432) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18024)));
			tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(38436) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18430)));
			tags.Add(new DutyTag(StringTable.GetString(18351), IntConstants.Get(38440) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18270)));
			tags.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(38444) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18406)));
			roleDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
			// GetDuties is called again for the same position rather than reusing roleDuties; the
			// second list goes into whatever dictionary this call returns.
			System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> secondRoleDuties = DutyLookup.GetDuties(position);
			// If this key equals the first duty and both calls give back the same dictionary, the
			// Add below throws and the position is never added.
			int secondDuty = IntConstants.Get(38448);
			// A new list is created instead of clearing the old one, because the first list is
			// already stored under the first duty and clearing it would empty that entry.
			tags = new System.Collections.Generic.List<DutyTag>();
			tags.Add(new DutyTag(StringTable.GetString(18315)));
			tags.Add(new DutyTag(StringTable.GetString(18332), IntConstants.Get(38452) != 0));
			tags.Add(new DutyTag(StringTable.GetString(17908)));
			tags.Add(new DutyTag(StringTable.GetString(18475), IntConstants.Get(38456) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18456)));
			tags.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(38460) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18024)));
			tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38464) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18430)));
			tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(38468) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18270)));
			tags.Add(new DutyTag(StringTable.GetString(18351), IntConstants.Get(38472) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18406)));
			tags.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(38476) != 0));
			// The second list's tags alternate unflagged and flagged, ending on a flagged one, so
			// it holds fourteen entries against the first list's thirteen.
			secondRoleDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)secondDuty, tags);
			Positions.Add(position);
		}
		/// <summary>
		/// Builds a position with one duty of twelve tags; after the first six alternate, the last
		/// seven in a row each take a flag from its own constant.
		/// </summary>
		private static void AddTertiaryRoleSetup()
		{
			PositionDuties position = new PositionDuties();
			PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)IntConstants.GetLong(38480));
			System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> roleDuties = DutyLookup.GetDuties(position);
			int duty = IntConstants.Get(38488);
			System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
			tags.Add(new DutyTag(StringTable.GetString(18475)));
			tags.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(38492) != 0));
			tags.Add(new DutyTag(StringTable.GetString(17908)));
			tags.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(38496) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18091)));
			tags.Add(new DutyTag(StringTable.GetString(18043), IntConstants.Get(38500) != 0));
			// From here each tag reads its own flag constant at a step of four, 38504 through
			// 38524, so any of them can be flagged independently.
			tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(38504) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18243), IntConstants.Get(38508) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18351), IntConstants.Get(38512) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18389), IntConstants.Get(38516) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18441), IntConstants.Get(38520) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18415), IntConstants.Get(38524) != 0));
			// The list's order is kept as built, since List.Add appends, so the tag at index 0 is
			// the first one added above.
			roleDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
			Positions.Add(position);
		}
		/// <summary>
		/// Builds a position with one duty of thirteen tags, alternating unflagged and flagged and
		/// ending on an unflagged tag, with six flags from constants 38540 to 38560.
		/// </summary>
		private static void AddQuaternaryRoleSetup()
		{
			PositionDuties position = new PositionDuties();
			PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)IntConstants.GetLong(38528));
			System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> roleDuties = DutyLookup.GetDuties(position);
			int duty = IntConstants.Get(38536);
			System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
			tags.Add(new DutyTag(StringTable.GetString(18207)));
			tags.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(38540) != 0));
			tags.Add(new DutyTag(StringTable.GetString(17965)));
			tags.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(38544) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18043)));
			tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38548) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18243)));
			tags.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(38552) != 0));
			tags.Add(new DutyTag(StringTable.GetString(17870)));
			tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(38556) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18372)));
			tags.Add(new DutyTag(StringTable.GetString(18270), IntConstants.Get(38560) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18441)));
			// As in the other setups, the key comes from an int constant cast to RoleDuty, so an
			// undefined number is still stored as a key without error.
			roleDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
			Positions.Add(position);
		}
		/// <summary>
		/// Builds the largest position, one duty of twenty-two tags, where the first sixteen
		/// alternate and the last six are all flagged.
		/// </summary>
		private static void AddQuinaryRoleSetup()
		{
			PositionDuties position = new PositionDuties();
			PositionAssigner.Assign(position, (FMRTE_Framework.GameObjects.PositionRole)IntConstants.GetLong(38564));
			System.Collections.Generic.Dictionary<FMRTE_Framework.GameObjects.RoleDuty, System.Collections.Generic.List<DutyTag>> roleDuties = DutyLookup.GetDuties(position);
			int duty = IntConstants.Get(38572);
			System.Collections.Generic.List<DutyTag> tags = new System.Collections.Generic.List<DutyTag>();
			tags.Add(new DutyTag(StringTable.GetString(18475)));
			tags.Add(new DutyTag(StringTable.GetString(18332), IntConstants.Get(38576) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18456)));
			tags.Add(new DutyTag(StringTable.GetString(17908), IntConstants.Get(38580) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18043)));
			tags.Add(new DutyTag(StringTable.GetString(18009), IntConstants.Get(38584) != 0));
			tags.Add(new DutyTag(StringTable.GetString(17870)));
			tags.Add(new DutyTag(StringTable.GetString(18188), IntConstants.Get(38588) != 0));
			// The tag strings here include two, 17893 and 18494, that no other setup in this class
			// uses.
			tags.Add(new DutyTag(StringTable.GetString(17893)));
			tags.Add(new DutyTag(StringTable.GetString(17965), IntConstants.Get(38592) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18441)));
			tags.Add(new DutyTag(StringTable.GetString(18024), IntConstants.Get(38596) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18494)));
			tags.Add(new DutyTag(StringTable.GetString(17990), IntConstants.Get(38600) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18406)));
			tags.Add(new DutyTag(StringTable.GetString(18243), IntConstants.Get(38604) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18298)));
			tags.Add(new DutyTag(StringTable.GetString(18351), IntConstants.Get(38608) != 0));
			// The flag constants keep stepping by four, so the twelve flags in this method run
			// from 38576 to 38620 and the last one is 38624.
			tags.Add(new DutyTag(StringTable.GetString(18270), IntConstants.Get(38612) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18389), IntConstants.Get(38616) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18091), IntConstants.Get(38620) != 0));
			tags.Add(new DutyTag(StringTable.GetString(18415), IntConstants.Get(38624) != 0));
			roleDuties.Add((FMRTE_Framework.GameObjects.RoleDuty)duty, tags);
			// Each of the five setups ends the same way, so the order in which they are called is
			// the order their positions appear in the shared list.
			Positions.Add(position);
		}
	}
}
