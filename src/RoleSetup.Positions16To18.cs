/*
 * Builds three position entries for the shared Positions list. Each method creates a
 * PositionDuties and gives it a role read from IntConstants. It then fills the duty dictionary
 * that DutyLookup.GetDuties returns for that position with one list of DutyTag per duty. Each tag
 * pairs a text from StringTable with, on some entries, a flag that is true when the matching
 * IntConstants value is nonzero. Positions grow in the order the methods are called, so that call
 * order fixes each entry's index there.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed partial class RoleSetup
	{
		/// <summary>
		/// Builds one position with two duties of eleven tags each; both lists use the same texts
		/// in the same order and differ only in which constants feed the flags.
		/// </summary>
		private static void BuildFirstRoleSet()
		{
			PositionDuties position = new PositionDuties();
			// The constant is cast to PositionRole with no range check, so any int is accepted as
			// the role.
			PositionAssigner.Assign(position, (PositionRole)IntConstants.Get(37960));
			// Tags are added straight into the dictionary returned here; the method keeps no other
			// reference to it once it returns.
			Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
			int duty = IntConstants.Get(37964);
			var list = new List<DutyTag>();
			list.Add(new DutyTag(StringTable.Get(18156)));
			// The flag is just the constant compared with zero: a stored 1 or -1 gives true, 0
			// gives false.
			list.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(37968) != 0));
			list.Add(new DutyTag(StringTable.Get(17870)));
			list.Add(new DutyTag(StringTable.Get(18207), IntConstants.Get(37972) != 0));
			list.Add(new DutyTag(StringTable.Get(18091)));
			list.Add(new DutyTag(StringTable.Get(18228), IntConstants.Get(37976) != 0));
			list.Add(new DutyTag(StringTable.Get(18243), IntConstants.Get(37980) != 0));
			list.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(37984) != 0));
			list.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(37988) != 0));
			list.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(37992) != 0));
			list.Add(new DutyTag(StringTable.Get(18298), IntConstants.Get(37996) != 0));
			// Dictionary.Add throws ArgumentException when the key is already present, so a duty
			// value that already has an entry stops the method before Positions.Add runs.
			duties.Add((RoleDuty)duty, list);
			// GetDuties is called again for the same position; if it returns the same dictionary,
			// the two duty constants must cast to different RoleDuty values or the Add below
			// throws.
			Dictionary<RoleDuty, List<DutyTag>> secondDuties = DutyLookup.GetDuties(position);
			int secondDuty = IntConstants.Get(38000);
			var l = new List<DutyTag>();
			l.Add(new DutyTag(StringTable.Get(18156)));
			l.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(38004) != 0));
			l.Add(new DutyTag(StringTable.Get(17870)));
			l.Add(new DutyTag(StringTable.Get(18207), IntConstants.Get(38008) != 0));
			l.Add(new DutyTag(StringTable.Get(18091)));
			l.Add(new DutyTag(StringTable.Get(18228), IntConstants.Get(38012) != 0));
			l.Add(new DutyTag(StringTable.Get(18243), IntConstants.Get(38016) != 0));
			l.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(38020) != 0));
			l.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(38024) != 0));
			l.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(38028) != 0));
			l.Add(new DutyTag(StringTable.Get(18298), IntConstants.Get(38032) != 0));
			secondDuties.Add((RoleDuty)secondDuty, l);
			// Adding last means a position whose duty setup threw never reaches Positions.
			Positions.Add(position);
		}

		/// <summary>
		/// Builds one position with a single duty of nineteen tags.
		/// </summary>
		private static void BuildSecondRoleSet()
		{
			PositionDuties position = new PositionDuties();
			PositionAssigner.Assign(position, (PositionRole)IntConstants.Get(38036));
			Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
			int duty = IntConstants.Get(38040);
			var list = new List<DutyTag>();
			list.Add(new DutyTag(StringTable.Get(18475)));
			list.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(38044) != 0));
			list.Add(new DutyTag(StringTable.Get(17908)));
			list.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(38048) != 0));
			list.Add(new DutyTag(StringTable.Get(18456)));
			list.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(38052) != 0));
			list.Add(new DutyTag(StringTable.Get(17965)));
			list.Add(new DutyTag(StringTable.Get(18243), IntConstants.Get(38056) != 0));
			list.Add(new DutyTag(StringTable.Get(18228)));
			list.Add(new DutyTag(StringTable.Get(18351), IntConstants.Get(38060) != 0));
			list.Add(new DutyTag(StringTable.Get(18024)));
			list.Add(new DutyTag(StringTable.Get(17870), IntConstants.Get(38064) != 0));
			list.Add(new DutyTag(StringTable.Get(18043)));
			list.Add(new DutyTag(StringTable.Get(18389), IntConstants.Get(38068) != 0));
			list.Add(new DutyTag(StringTable.Get(18441)));
			list.Add(new DutyTag(StringTable.Get(18091), IntConstants.Get(38072) != 0));
			list.Add(new DutyTag(StringTable.Get(18298)));
			// Flags alternate up to here, but the last two tags both carry one.
			list.Add(new DutyTag(StringTable.Get(18494), IntConstants.Get(38076) != 0));
			list.Add(new DutyTag(StringTable.Get(18415), IntConstants.Get(38080) != 0));
			duties.Add((RoleDuty)duty, list);
			Positions.Add(position);
		}

		/// <summary>
		/// Builds one position with three duties of twelve tags; in each list only the second,
		/// fourth, sixth and eighth tags take a flag.
		/// </summary>
		private static void BuildThirdRoleSet()
		{
			PositionDuties position = new PositionDuties();
			PositionAssigner.Assign(position, (PositionRole)IntConstants.Get(38084));
			Dictionary<RoleDuty, List<DutyTag>> duties = DutyLookup.GetDuties(position);
			int duty = IntConstants.Get(38088);
			var list = new List<DutyTag>();
			list.Add(new DutyTag(StringTable.Get(17908)));
			list.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(38092) != 0));
			list.Add(new DutyTag(StringTable.Get(18141)));
			list.Add(new DutyTag(StringTable.Get(18171), IntConstants.Get(38096) != 0));
			list.Add(new DutyTag(StringTable.Get(18156)));
			list.Add(new DutyTag(StringTable.Get(18043), IntConstants.Get(38100) != 0));
			list.Add(new DutyTag(StringTable.Get(17990)));
			list.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(38104) != 0));
			list.Add(new DutyTag(StringTable.Get(18243)));
			list.Add(new DutyTag(StringTable.Get(17870)));
			list.Add(new DutyTag(StringTable.Get(18389)));
			list.Add(new DutyTag(StringTable.Get(18415)));
			duties.Add((RoleDuty)duty, list);
			// The same duplicate-key rule as in the first method applies to the three duty
			// constants here.
			Dictionary<RoleDuty, List<DutyTag>> secondDuties = DutyLookup.GetDuties(position);
			int secondDuty = IntConstants.Get(38108);
			var l = new List<DutyTag>();
			l.Add(new DutyTag(StringTable.Get(18156)));
			l.Add(new DutyTag(StringTable.Get(17908), IntConstants.Get(38112) != 0));
			l.Add(new DutyTag(StringTable.Get(18171)));
			l.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(38116) != 0));
			l.Add(new DutyTag(StringTable.Get(18043)));
			l.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(38120) != 0));
			l.Add(new DutyTag(StringTable.Get(18243)));
			l.Add(new DutyTag(StringTable.Get(18372), IntConstants.Get(38124) != 0));
			l.Add(new DutyTag(StringTable.Get(18351)));
			l.Add(new DutyTag(StringTable.Get(17870)));
			l.Add(new DutyTag(StringTable.Get(18389)));
			l.Add(new DutyTag(StringTable.Get(18415)));
			secondDuties.Add((RoleDuty)secondDuty, l);
			Dictionary<RoleDuty, List<DutyTag>> thirdDuties = DutyLookup.GetDuties(position);
			int thirdDuty = IntConstants.Get(38128);
			// l is pointed at a fresh list because the dictionary still holds the second duty's
			// list; appending to it would merge the third duty's tags into the second.
			l = new List<DutyTag>();
			l.Add(new DutyTag(StringTable.Get(18475)));
			l.Add(new DutyTag(StringTable.Get(17908), IntConstants.Get(38132) != 0));
			l.Add(new DutyTag(StringTable.Get(18456)));
			l.Add(new DutyTag(StringTable.Get(18009), IntConstants.Get(38136) != 0));
			l.Add(new DutyTag(StringTable.Get(18043)));
			l.Add(new DutyTag(StringTable.Get(17990), IntConstants.Get(38140) != 0));
			l.Add(new DutyTag(StringTable.Get(18243)));
			l.Add(new DutyTag(StringTable.Get(18351), IntConstants.Get(38144) != 0));
			l.Add(new DutyTag(StringTable.Get(18372)));
			l.Add(new DutyTag(StringTable.Get(18389)));
			l.Add(new DutyTag(StringTable.Get(18091)));
			l.Add(new DutyTag(StringTable.Get(18415)));
			thirdDuties.Add((RoleDuty)thirdDuty, l);
			// Only reached after all three duties were added, so Positions never receives this
			// position with fewer than three duties.
			Positions.Add(position);
		}
	}
}
