/*
 * Narrowing a staff list runs as a fixed chain of 54 steps, each fed by a pair of min and max
 * inputs on the popup. FilterStaff loads one shared StaffFilter with the pair's two integers and
 * asks IsLevelRangeSet whether that pair should take effect. If it should, the list is replaced by
 * the members the pair's own predicate accepts. Every step works on the output of the step before,
 * so a member survives only if it passes every step that was switched on. IsLevelRangeSet decides
 * from the two bounds together with three keyed values read from IntConstants.
 */
using System.Collections.Generic;
using System.Windows.Markup;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class StaffFilterPopup : FMRTE_GUI.PopupWindow, IComponentConnector
    {
        /// <summary>
        /// Preforms the custom filtering for the staff
        /// </summary>
        /// <param name="staff">Staff list to filter</param>
        private void FilterStaff(ref List<Staff> staff)
        {
            // A single StaffFilter is reused for every step. List.FindAll runs its predicate over
            // the whole list before returning, so overwriting LowerBound and MaxLevel for the next
            // pair cannot reach back into a step that has already finished.
            StaffFilter filter = new StaffFilter();
            // Owner is set once, before any predicate runs, and keeps the same value for all 54
            // steps.
            filter.Owner = this;

            //Preform filtering of the given staff
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput01);
            // The first pair fills both bounds with the integers BoxNumberReader.GetIntValue gives
            // for minInput01 and maxInput01. Both bounds are written again on every step, so no
            // value from an earlier pair carries into the check that follows.
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput01);
            // The three keys follow a fixed spacing: within a call the first is the second plus 8
            // and the third is the second plus 4, and each later call uses keys 12 higher than the
            // call before. Here 111275, 111267 and 111271 are followed by 111287, 111279 and
            // 111283 for the second pair, so each triple stays tied to its own input pair.
            if (IsLevelRangeSet(filter, 111275, 111267, 111271))
            {
                // FindAll returns a new list. Assigning it to the ref parameter means the caller's
                // variable ends up holding the narrowed list, while the list first passed in is
                // left as it was.
                staff = staff.FindAll(filter.StaffMatchesRule01);
            }
            // Each following block repeats the same three moves with the next numbered input pair,
            // its own key triple and its own predicate. A block whose check returns false leaves
            // the list exactly as it was.
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput02);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput02);
            if (IsLevelRangeSet(filter, 111287, 111279, 111283))
            {
                // StaffMatchesRule01 to StaffMatchesRule03 serve only the first three pairs, and
                // these are the only blocks where the input number and the predicate number agree.
                staff = staff.FindAll(filter.StaffMatchesRule02);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput03);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput03);
            if (IsLevelRangeSet(filter, 111299, 111291, 111295))
            {
                staff = staff.FindAll(filter.StaffMatchesRule03);
            }
            // From the fourth pair on, the predicate numbering runs three behind the input
            // numbering. minInput04 and maxInput04 go with IsStaffAccepted01, and so on up to
            // minInput51 with IsStaffAccepted48, so when editing a block the predicate must be
            // matched by this offset, not by its number.
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput04);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput04);
            if (IsLevelRangeSet(filter, 111311, 111303, 111307))
            {
                staff = staff.FindAll(filter.IsStaffAccepted01);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput05);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput05);
            if (IsLevelRangeSet(filter, 111323, 111315, 111319))
            {
                staff = staff.FindAll(filter.IsStaffAccepted02);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput06);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput06);
            if (IsLevelRangeSet(filter, 111335, 111327, 111331))
            {
                staff = staff.FindAll(filter.IsStaffAccepted03);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput07);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput07);
            if (IsLevelRangeSet(filter, 111347, 111339, 111343))
            {
                staff = staff.FindAll(filter.IsStaffAccepted04);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput08);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput08);
            if (IsLevelRangeSet(filter, 111359, 111351, 111355))
            {
                staff = staff.FindAll(filter.IsStaffAccepted05);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput09);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput09);
            if (IsLevelRangeSet(filter, 111371, 111363, 111367))
            {
                staff = staff.FindAll(filter.IsStaffAccepted06);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput10);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput10);
            if (IsLevelRangeSet(filter, 111383, 111375, 111379))
            {
                staff = staff.FindAll(filter.IsStaffAccepted07);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput11);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput11);
            if (IsLevelRangeSet(filter, 111395, 111387, 111391))
            {
                staff = staff.FindAll(filter.IsStaffAccepted08);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput12);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput12);
            if (IsLevelRangeSet(filter, 111407, 111399, 111403))
            {
                staff = staff.FindAll(filter.IsStaffAccepted09);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput13);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput13);
            if (IsLevelRangeSet(filter, 111419, 111411, 111415))
            {
                staff = staff.FindAll(filter.IsStaffAccepted10);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput14);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput14);
            if (IsLevelRangeSet(filter, 111431, 111423, 111427))
            {
                staff = staff.FindAll(filter.IsStaffAccepted11);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput15);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput15);
            if (IsLevelRangeSet(filter, 111443, 111435, 111439))
            {
                staff = staff.FindAll(filter.IsStaffAccepted12);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput16);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput16);
            if (IsLevelRangeSet(filter, 111455, 111447, 111451))
            {
                staff = staff.FindAll(filter.IsStaffAccepted13);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput17);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput17);
            if (IsLevelRangeSet(filter, 111467, 111459, 111463))
            {
                staff = staff.FindAll(filter.IsStaffAccepted14);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput18);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput18);
            if (IsLevelRangeSet(filter, 111479, 111471, 111475))
            {
                staff = staff.FindAll(filter.IsStaffAccepted15);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput19);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput19);
            if (IsLevelRangeSet(filter, 111491, 111483, 111487))
            {
                staff = staff.FindAll(filter.IsStaffAccepted16);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput20);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput20);
            if (IsLevelRangeSet(filter, 111503, 111495, 111499))
            {
                staff = staff.FindAll(filter.IsStaffAccepted17);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput21);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput21);
            if (IsLevelRangeSet(filter, 111515, 111507, 111511))
            {
                staff = staff.FindAll(filter.IsStaffAccepted18);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput22);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput22);
            if (IsLevelRangeSet(filter, 111527, 111519, 111523))
            {
                staff = staff.FindAll(filter.IsStaffAccepted19);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput23);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput23);
            if (IsLevelRangeSet(filter, 111539, 111531, 111535))
            {
                staff = staff.FindAll(filter.IsStaffAccepted20);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput24);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput24);
            if (IsLevelRangeSet(filter, 111551, 111543, 111547))
            {
                staff = staff.FindAll(filter.IsStaffAccepted21);
            }
            // Tracing the offset for this block, input 25 minus 3 gives IsStaffAccepted22. The
            // keys 111563, 111555 and 111559 are those of pair 24 (111551, 111543, 111547), each
            // raised by 12.
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput25);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput25);
            if (IsLevelRangeSet(filter, 111563, 111555, 111559))
            {
                staff = staff.FindAll(filter.IsStaffAccepted22);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput26);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput26);
            if (IsLevelRangeSet(filter, 111575, 111567, 111571))
            {
                staff = staff.FindAll(filter.IsStaffAccepted23);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput27);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput27);
            if (IsLevelRangeSet(filter, 111587, 111579, 111583))
            {
                staff = staff.FindAll(filter.IsStaffAccepted24);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput28);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput28);
            if (IsLevelRangeSet(filter, 111599, 111591, 111595))
            {
                staff = staff.FindAll(filter.IsStaffAccepted25);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput29);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput29);
            if (IsLevelRangeSet(filter, 111611, 111603, 111607))
            {
                staff = staff.FindAll(filter.IsStaffAccepted26);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput30);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput30);
            if (IsLevelRangeSet(filter, 111623, 111615, 111619))
            {
                staff = staff.FindAll(filter.IsStaffAccepted27);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput31);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput31);
            if (IsLevelRangeSet(filter, 111635, 111627, 111631))
            {
                staff = staff.FindAll(filter.IsStaffAccepted28);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput32);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput32);
            if (IsLevelRangeSet(filter, 111647, 111639, 111643))
            {
                staff = staff.FindAll(filter.IsStaffAccepted29);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput33);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput33);
            if (IsLevelRangeSet(filter, 111659, 111651, 111655))
            {
                staff = staff.FindAll(filter.IsStaffAccepted30);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput34);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput34);
            if (IsLevelRangeSet(filter, 111671, 111663, 111667))
            {
                staff = staff.FindAll(filter.IsStaffAccepted31);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput35);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput35);
            if (IsLevelRangeSet(filter, 111683, 111675, 111679))
            {
                staff = staff.FindAll(filter.IsStaffAccepted32);
            }
            // No step stops the chain early, so all 54 pairs are read and checked even after the
            // list has become empty. On an empty list each FindAll just returns another empty
            // list.
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput36);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput36);
            if (IsLevelRangeSet(filter, 111695, 111687, 111691))
            {
                staff = staff.FindAll(filter.IsStaffAccepted33);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput37);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput37);
            if (IsLevelRangeSet(filter, 111707, 111699, 111703))
            {
                staff = staff.FindAll(filter.IsStaffAccepted34);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput38);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput38);
            if (IsLevelRangeSet(filter, 111719, 111711, 111715))
            {
                staff = staff.FindAll(filter.IsStaffAccepted35);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput39);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput39);
            if (IsLevelRangeSet(filter, 111731, 111723, 111727))
            {
                staff = staff.FindAll(filter.IsStaffAccepted36);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput40);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput40);
            if (IsLevelRangeSet(filter, 111743, 111735, 111739))
            {
                staff = staff.FindAll(filter.IsStaffAccepted37);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput41);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput41);
            if (IsLevelRangeSet(filter, 111755, 111747, 111751))
            {
                staff = staff.FindAll(filter.IsStaffAccepted38);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput42);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput42);
            if (IsLevelRangeSet(filter, 111767, 111759, 111763))
            {
                staff = staff.FindAll(filter.IsStaffAccepted39);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput43);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput43);
            if (IsLevelRangeSet(filter, 111779, 111771, 111775))
            {
                staff = staff.FindAll(filter.IsStaffAccepted40);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput44);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput44);
            if (IsLevelRangeSet(filter, 111791, 111783, 111787))
            {
                staff = staff.FindAll(filter.IsStaffAccepted41);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput45);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput45);
            if (IsLevelRangeSet(filter, 111803, 111795, 111799))
            {
                staff = staff.FindAll(filter.IsStaffAccepted42);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput46);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput46);
            if (IsLevelRangeSet(filter, 111815, 111807, 111811))
            {
                staff = staff.FindAll(filter.IsStaffAccepted43);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput47);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput47);
            if (IsLevelRangeSet(filter, 111827, 111819, 111823))
            {
                staff = staff.FindAll(filter.IsStaffAccepted44);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput48);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput48);
            if (IsLevelRangeSet(filter, 111839, 111831, 111835))
            {
                staff = staff.FindAll(filter.IsStaffAccepted45);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput49);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput49);
            if (IsLevelRangeSet(filter, 111851, 111843, 111847))
            {
                staff = staff.FindAll(filter.IsStaffAccepted46);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput50);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput50);
            if (IsLevelRangeSet(filter, 111863, 111855, 111859))
            {
                staff = staff.FindAll(filter.IsStaffAccepted47);
            }
            // Pair 51 is the last one to use the IsStaffAccepted set, with IsStaffAccepted48,
            // following the minus-three offset (51 − 3 = 48).
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput51);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput51);
            if (IsLevelRangeSet(filter, 111875, 111867, 111871))
            {
                staff = staff.FindAll(filter.IsStaffAccepted48);
            }
            // The last three pairs leave the numbered predicates: pair 52 uses IsPrimaryMatch,
            // pair 53 IsSecondaryMatch and pair 54 IsTertiaryMatch. Their key triples still keep
            // the same spacing of 12.
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput52);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput52);
            if (IsLevelRangeSet(filter, 111887, 111879, 111883))
            {
                staff = staff.FindAll(filter.IsPrimaryMatch);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput53);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput53);
            if (IsLevelRangeSet(filter, 111899, 111891, 111895))
            {
                staff = staff.FindAll(filter.IsSecondaryMatch);
            }
            filter.LowerBound = BoxNumberReader.GetIntValue(this.minInput54);
            filter.MaxLevel = BoxNumberReader.GetIntValue(this.maxInput54);
            // Pair 54 is the final step, so the list held in staff after this block is what the
            // caller receives, whether or not this block narrowed it.
            if (IsLevelRangeSet(filter, 111911, 111903, 111907))
            {
                staff = staff.FindAll(filter.IsTertiaryMatch);
            }
        }

        /// <summary>
        /// Checks whether the current bounds of the filter are to be applied
        /// </summary>
        /// <param name="filter">Filter holding the current bounds</param>
        /// <param name="setKey">Constant key used when a lower bound is given</param>
        /// <param name="emptyKey">Constant key compared against the upper bound</param>
        /// <param name="flagKey">Constant key for the expected comparison result</param>
        private static bool IsLevelRangeSet(StaffFilter filter, int setKey, int emptyKey, int flagKey)
        {
            // Any nonzero lower bound, negative values included, takes the first branch, where
            // MaxLevel is never looked at. Once a lower bound is entered, the typed upper bound
            // plays no part in whether the pair applies.
            if (filter.LowerBound != 0)
            {
                // In this branch the answer depends only on whether the value IntConstants gives
                // for setKey is nonzero. For a given pair, the outcome is therefore the same for
                // every nonzero lower bound.
                return IntConstants.Get(setKey) != 0;
            }
            // With a zero lower bound, the equality between MaxLevel and the emptyKey value
            // becomes 1 or 0 and is compared with the flagKey value. If that value is 1, the pair
            // applies exactly when MaxLevel equals the emptyKey value. If it is 0, the pair
            // applies exactly when MaxLevel differs from it. If it is any other number, this
            // branch always returns false. For example, with a flagKey value of 0 and an emptyKey
            // value E, a MaxLevel of E gives 1 == 0, which is false, so the pair is skipped.
            return (filter.MaxLevel == IntConstants.Get(emptyKey) ? 1 : 0) == IntConstants.Get(flagKey);
        }
    }
}
