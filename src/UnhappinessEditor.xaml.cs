/*
 * Shows a SelectedUnhappiness record for editing: a mission list, a list of unhappiness kinds, and
 * its start and end dates as text. BindData must be called after SelectedUnhappiness is set. It
 * calls Populate to rebuild both lists, selects the record's mission and type by key, and writes
 * out the two dates. A mission ID with no listed entry gets a fallback entry so it can still be
 * shown. The dates are plain text set once and are not bound to the record.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;
using System.Windows.Threading;

namespace App2
{
    /// <summary>
    /// Interaction logic for UnhappinessEditor.xaml
    /// </summary>
    internal sealed partial class UnhappinessEditor : UserControl
    {
        /// <summary>
        /// Only BindData reads this field, so a new value takes effect at the next call.
        /// </summary>
        public PlayerUnhappiness SelectedUnhappiness = PlayerUnhappinessHolder.Value;
        public UnhappinessEditor()
        {
            this.InitializeComponent();
            
        }
        public void BindData() {
            Populate();
            var MissionID = SelectedUnhappiness.MissionID;
            PlayerComboBox.SelectedValue = MissionID;
            //If the ID isn't in the list, the Item hasn't been added to the game
            if (PlayerComboBox.SelectedValue == null || PlayerComboBox.SelectedItem == null)
            {
                // The fallback is keyed by the same ID so the next line can select it. It is added
                // after the listed missions.
                var item = new KeyValuePair<short, string>(MissionID, TextFormatter.Normalize("MISSION_" + MissionID + "_NAME", "ITEM WASN'T ADDED TO GAME YET " + MissionID));
                PlayerComboBox.Items.Add(item);
                PlayerComboBox.SelectedValue = MissionID;
            }
            // There is no fallback here, so a type outside the five listed entries leaves the box
            // with no selection.
            UnhappinessTypeComboBox.SelectedValue = SelectedUnhappiness.Type;
            // A fixed en-US culture and pattern give month/day/four-digit-year text whatever the
            // machine's culture settings are.
            StartDateTextBox.Text = SelectedUnhappiness.StartTime.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            EndDateTextBox.Text = SelectedUnhappiness.EndTime.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
        }
        private void Populate()
        {
            PlayerComboBox.Items.Clear();
            // This tries IDs 0 through 90 inclusive, 91 in all. An ID whose name comes back empty
            // is skipped, so the list can have gaps.
            for (short MissionID = 0; MissionID <= 90; MissionID++)
            {
                var MissionName = TextFormatter.Normalize("MISSION_" + MissionID + "_NAME", true);
                if (MissionName.Equals("")) continue;
                var item = PlayerComboBox.Items.Add(new KeyValuePair<short, string>(MissionID, MissionName));
            }
            // These paths make each entry show its name and be selected by its short mission ID.
            PlayerComboBox.DisplayMemberPath = @"Value";
            PlayerComboBox.SelectedValuePath = @"Key";

            // This list is cleared too, so repeated BindData calls don't duplicate entries.
            UnhappinessTypeComboBox.Items.Clear();
            UnhappinessTypeComboBox.Items.Add(new KeyValuePair<UnhappinessType, string>(UnhappinessType.CantBeAccess, TextFormatter.Normalize("UNHAPPINESS_TYPE_CANT_BE_ACCESS", "Can't be accessed")));
            UnhappinessTypeComboBox.Items.Add(new KeyValuePair<UnhappinessType, string>(UnhappinessType.MissionLocked, TextFormatter.Normalize("UNHAPPINESS_TYPE_MISSION_LOCKED", "Mission locked")));
            UnhappinessTypeComboBox.Items.Add(new KeyValuePair<UnhappinessType, string>(UnhappinessType.MissionPenalized, TextFormatter.Normalize("UNHAPPINESS_TYPE_MISSION_PENALIZED", "Mission penalized")));
            UnhappinessTypeComboBox.Items.Add(new KeyValuePair<UnhappinessType, string>(UnhappinessType.MissionDelayed, TextFormatter.Normalize("UNHAPPINESS_TYPE_MISSION_DELAYED", "Mission delayed")));
            UnhappinessTypeComboBox.Items.Add(new KeyValuePair<UnhappinessType, string>(UnhappinessType.MissionDifficultyIncreased, TextFormatter.Normalize("UNHAPPINESS_TYPE_MISSION_DIFFICULTY_INCREASED", "Mission difficulty increased")));
            UnhappinessTypeComboBox.DisplayMemberPath = "Value";
            UnhappinessTypeComboBox.SelectedValuePath = "Key";
        }

        /// <summary>
        /// A choice in either list goes to the record: the kinds list's to its type, the mission
        /// list's to its mission.
        /// </summary>
        private void cmbType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender == UnhappinessTypeComboBox && UnhappinessTypeComboBox.SelectedValue is UnhappinessType type)
                SelectedUnhappiness.Type = type;
            else if (sender == PlayerComboBox && PlayerComboBox.SelectedValue is short mission)
                SelectedUnhappiness.MissionID = mission;
        }
    }
}
