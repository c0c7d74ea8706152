/*
 * Each check maps a staff member through ItemSource, reads one value from the result with its own
 * selector, and asks the owning popup's IsInRange whether it lies between LowerBound and MaxLevel.
 */
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;

namespace App2
{
	internal sealed partial class StaffFilterPopup : PopupWindow
	{
		private sealed partial class StaffFilter
		{
			internal bool IsPrimaryMatch(Staff staff)
			{
				return this.Owner.IsInRange(PersonalitySportsmanshipReader.Invoke(ItemSource.Invoke(staff)), this.LowerBound, this.MaxLevel);
			}

			internal bool IsSecondaryMatch(Staff staff)
			{
				return this.Owner.IsInRange(PersonalityTemperamentReader.Invoke(ItemSource.Invoke(staff)), this.LowerBound, this.MaxLevel);
			}

			internal bool IsTertiaryMatch(Staff staff)
			{
				return this.Owner.IsInRange(PersonalityScorer.Invoke(ItemSource.Invoke(staff)), this.LowerBound, this.MaxLevel);
			}
		}
	}
}
