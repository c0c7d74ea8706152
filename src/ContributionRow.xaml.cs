/*
 * Edits one wage contribution in a grid row: RefreshView fills the type combo and copies the
 * participant, other club, percentage and end date into the controls, and SaveChanges parses them
 * back onto the contribution. Both methods use one rule: if the contribution's club link equals
 * parentClub's, the type is YourClub and the foo club is the other side; otherwise the type is
 * Foe.
 */
using FMRTE_Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class ContributionEditor : UserControl
    {
        public bool IsEditable = IntConstants.Get(79676) != 0;
        public WageContribution Contribution;
        private Club parentClub;
        /// <summary>
        /// Read at construction and read again on each RefreshView.
        /// </summary>
        private Club thisClub = NoClub.Item;
        /// <summary>
        /// Read only at construction; SaveChanges writes it to the contribution when its comparison
        /// holds.
        /// </summary>
        private Player participant = PlayerHolder.Value;

        public ContributionEditor(WageContribution _wageContribution, Club _parentClub)
        {
            InitializeComponent();
            Contribution = _wageContribution;
            parentClub = _parentClub;
        }

        public void RefreshView()
        {
            ContributionTypeComboBox.Items.Clear();
            ContributionTypeComboBox.Items.Add(new KeyValuePair<Flag, string>(Flag.Foe, "Foe (one-off)"));
            ContributionTypeComboBox.Items.Add(new KeyValuePair<Flag, string>(Flag.YourClub, "Your club"));
            ContributionTypeComboBox.DisplayMemberPath = "Value";
            ContributionTypeComboBox.SelectedValuePath = "Key";
            thisClub = NoClub.Item;
            thisClub = NoClub.Item;


            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(Contribution, NoBaseObject.Value))
            {
                ContributionLabel.Content = PlayerManager.getLabel(Contribution.getParticipant());
                // getFooOrPC uses this same link test, so both methods pick the same club as the
                // other side.
                if (Contribution.getClub().getLink() == parentClub.getLink())
                {
                    ContributionTypeComboBox.SelectedValue = Flag.YourClub;
                    ClubLabel.Content = Contribution.getFooClub().getName();
                }
                else
                {
                    ContributionTypeComboBox.SelectedValue = Flag.Foe;
                    ClubLabel.Content = Contribution.getClub().getName();
                }
                AmountTextBox.Text = Contribution.getPercentage().ToString();
                StatusLabel.Content = CurrencyHelper.FormatValue(IntConstants.Get(79608) != 0);
                // Written as an en-GB short date, the culture SaveChanges parses with, so unedited
                // text parses back.
                DateTextBox.Text = Contribution.getTillDateOrEntry().ToString("d", CultureInfo.CreateSpecificCulture("en-GB"));                
            }
        }

        public void SaveChanges()
        {
            DateTime tempTillDate;
            // If the text does not parse, the stored date stays as it was.
            if (DateTime.TryParse(DateTextBox.Text, CultureInfo.CreateSpecificCulture("en-GB"), (DateTimeStyles)IntConstants.Get(79612), out tempTillDate))
                Contribution.setTillDateOrEntry(tempTillDate);
            int tempC = Int32.MinValue;
            // Text such as "25" stores 25, while empty or non-numeric text leaves the percentage
            // unchanged.
            if (int.TryParse(AmountTextBox.Text, out tempC))
            {
                Contribution.setPercentage(tempC);
            }
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(participant, NoBaseObject.Value))
            {
                Contribution.setParticipant(participant);
            }
            // Read before setClub runs, because getFooOrPC reads the contribution's current club.
            Club tempPC = getFooOrPC();
            // The cast needs a selected value, which RefreshView sets. YourClub stores parentClub
            // as club and the other club as foo club, and Foe swaps them.
            if ((Flag)ContributionTypeComboBox.SelectedValue == Flag.YourClub)
            {
                Contribution.setClub(parentClub);
                Contribution.setFooClub(tempPC);
            }
            else
            {
                Contribution.setClub(tempPC);
                Contribution.setFooClub(parentClub);
            }

        }

        /// <summary>
        /// Returns thisClub when its comparison holds, otherwise whichever of the contribution's
        /// clubs is not on parentClub's side.
        /// </summary>
        private Club getFooOrPC()
        {
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(thisClub, NoBaseObject.Value)) return thisClub;
            else if (Contribution.getClub().getLink() == parentClub.getLink()) return Contribution.getFooClub();
            else return Contribution.getClub();
        }

    }
}
