/*
 * Fills the selection lists of a staff filter pop-up and tests players and teams against filter
 * conditions. PopulateComboBoxes clears and refills five text lists and two lists of typed pairs,
 * using localized strings passed through TextFormatter.Normalize. It then picks each list's
 * starting entry from IntConstants. Every list begins with an empty entry or empty caption, so the
 * first position stands for no choice. IsEligiblePlayer and IsStadiumCapacityInRange only read
 * their arguments and return a verdict, changing no state.
 */
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace App2
{
    internal sealed partial class StaffFilterPopup : PopupWindow
    {
        /// <summary>
        /// Each list is cleared before it is filled, so repeated calls do not stack duplicate
        /// entries. Entry order matters because the starting selections set later are plain
        /// indexes, and inserting or reordering an entry shifts what those indexes pick.
        /// </summary>
        private void PopulateComboBoxes()
        {
            this.FirstSlotCombo.Items.Clear();
            this.FirstSlotCombo.Items.Add(string.Empty);
            this.FirstSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(81928)));
            this.FirstSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(176714)));
            this.FirstSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(176807)));
            this.FirstSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(176910)));

            this.SecondSlotCombo.Items.Clear();
            this.SecondSlotCombo.Items.Add(string.Empty);
            this.SecondSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(148410)));
            this.SecondSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(148515)));
            this.SecondSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(148626)));

            this.TeamStatusCombo.Items.Clear();
            // Each status entry pairs a TeamStatus cast from an IntConstants value with its
            // caption, so a selection can be read as the enum value instead of by parsing the
            // displayed text.
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109779), string.Empty));
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109783), TextFormatter.Normalize(StringTable.GetString(104688))));
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109787), TextFormatter.Normalize(StringTable.GetString(104813))));
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109791), TextFormatter.Normalize(StringTable.GetString(104930))));
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109795), TextFormatter.Normalize(StringTable.GetString(105055))));
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109799), TextFormatter.Normalize(StringTable.GetString(105166))));
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109803), TextFormatter.Normalize(StringTable.GetString(105287))));
            this.TeamStatusCombo.Items.Add(new KeyValuePair<TeamStatus, string>((TeamStatus)IntConstants.Get(109807), TextFormatter.Normalize(StringTable.GetString(105408))));
            // Both paths are read from the string table and name members of each KeyValuePair, one
            // for the shown caption and one for the selected value. The job list reuses the same
            // two strings.
            this.TeamStatusCombo.DisplayMemberPath = StringTable.GetString(3655);
            this.TeamStatusCombo.SelectedValuePath = StringTable.GetString(55887);

            this.ThirdSlotCombo.Items.Clear();
            this.ThirdSlotCombo.Items.Add(string.Empty);
            this.ThirdSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(177015)));
            this.ThirdSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(177126)));

            // These indexes are set only after their lists are filled, so each one points at an
            // entry that already exists.
            this.FirstSlotCombo.SelectedIndex = IntConstants.Get(109811);
            this.SecondSlotCombo.SelectedIndex = IntConstants.Get(109815);
            this.ThirdSlotCombo.SelectedIndex = IntConstants.Get(109819);

            this.FourthSlotCombo.Items.Clear();
            this.FourthSlotCombo.Items.Add(string.Empty);
            this.FourthSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(82011)));
            // Shares its last three captions with FirstSlotCombo and differs only in its first
            // non-empty entry.
            this.FourthSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(176714)));
            this.FourthSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(176807)));
            this.FourthSlotCombo.Items.Add(TextFormatter.Normalize(StringTable.GetString(176910)));

            this.JobTypeCombo.Items.Clear();
            // Job entries follow the same pattern as the team statuses: a JobType cast from an
            // IntConstants value, paired with a normalized caption, with the empty caption first.
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109823), string.Empty));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109827), TextFormatter.Normalize(StringTable.GetString(177235))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109831), TextFormatter.Normalize(StringTable.GetString(177308))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109835), TextFormatter.Normalize(StringTable.GetString(177377))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109839), TextFormatter.Normalize(StringTable.GetString(177440))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109843), TextFormatter.Normalize(StringTable.GetString(177509))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109847), TextFormatter.Normalize(StringTable.GetString(177598))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109851), TextFormatter.Normalize(StringTable.GetString(177679))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109855), TextFormatter.Normalize(StringTable.GetString(177756))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109859), TextFormatter.Normalize(StringTable.GetString(177817))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109863), TextFormatter.Normalize(StringTable.GetString(177898))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109867), TextFormatter.Normalize(StringTable.GetString(160585))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109871), TextFormatter.Normalize(StringTable.GetString(177965))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109875), TextFormatter.Normalize(StringTable.GetString(178050))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109879), TextFormatter.Normalize(StringTable.GetString(178115))));
            this.JobTypeCombo.Items.Add(new KeyValuePair<JobType, string>((JobType)IntConstants.Get(109883), TextFormatter.Normalize(StringTable.GetString(178178))));
            this.JobTypeCombo.DisplayMemberPath = StringTable.GetString(3655);
            this.JobTypeCombo.SelectedValuePath = StringTable.GetString(55887);
            this.JobTypeCombo.SelectedIndex = IntConstants.Get(109887);
            this.FourthSlotCombo.SelectedIndex = IntConstants.Get(109891);
        }

        private void ApplyDefaults()
        {
        }

        private void ReleaseResources()
        {
        }

        #region Helpers
        /// <summary>
        /// Combines getter results with thresholds from IntConstants. Every branch's outcome,
        /// including the final true or false, comes from those constants rather than directly from
        /// the comparisons.
        /// </summary>
        private bool IsEligiblePlayer(Player p)
        {
            // Each getter runs once per call, before any test, whichever branch is later taken.
            short firstValue = PlayerAgeReader.Invoke(p);
            short secondValue = PlayerForTypeReader.Invoke(p);
            short thirdValue = PlayerActiveLengthReader.Invoke(p);
            short fourthValue = PlayerRecLevelReader.Invoke(p);
            int matches;
            // The && short-circuits, so firstValue is compared only when the AgeAndCurrentAbilityReader
            // result is at or under its bound. Failing either test sets matches to a fixed
            // fallback constant.
            if (AgeAndCurrentAbilityReader.Invoke(p) <= IntConstants.Get(110083) && firstValue >= IntConstants.Get(110087))
            {
                // The inner comparison yields 1 or 0, which is then checked against a constant.
                // For example, if thirdValue is below its limit the left side is 1, and matches
                // becomes 1 only when that constant is also 1.
                matches = (thirdValue < IntConstants.Get(110091) ? 1 : 0) == IntConstants.Get(110095) ? 1 : 0;
            }
            else
            {
                matches = IntConstants.Get(110099);
            }
            // Any nonzero matches takes the first return, and each return yields true only when
            // its constant is nonzero.
            if (matches != 0)
            {
                return IntConstants.Get(110103) != 0;
            }
            return IntConstants.Get(110107) != 0;
        }

        /// <summary>
        /// The range is inclusive: with bounds 10000 and 20000, capacities of exactly 10000 or
        /// 20000 pass and 20001 fails. If lowerBound exceeds upperBound, no capacity can pass.
        /// </summary>
        private bool IsStadiumCapacityInRange(Team t, int lowerBound, int upperBound)
        {
            try
            {
                // A null team throws here and lands in the catch, so it is reported as out of
                // range.
                var teamStadium = t.Stadium;
                int teamStadiumCapacity = StadiumCapacityReader.Invoke(teamStadium);
                return ((teamStadiumCapacity >= lowerBound)) && ((teamStadiumCapacity <= upperBound));
            }
            catch(Exception ex)
            {
                // Any exception while reading the stadium or its capacity counts as out of range,
                // so that team is excluded instead of ending the filter with an error.
                return false;
            }
        }
        #endregion
    }
}
