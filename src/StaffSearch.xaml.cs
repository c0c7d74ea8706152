/*
 * Shows and edits one staff record. load builds the role list, then finds the record by id in
 * GameDatabase.ReserveStaff; if BaseObjectComparer.IsSameObject reports the result is
 * NoBaseObject.Value (nothing found), it looks the record up through StaffByAddress instead. It then
 * fills the header, both dates, the numeric binding and the role selection. save writes the parsed
 * dates and the chosen role back to the same record, so load must run first.
 */
using System;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Data;
using System.Globalization;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class StaffDetailsView : PageBase
    {
        /// <summary>
        /// Each value is a distinct power of two, with None as zero, so values can be combined
        /// bitwise; for example, Read | Write is 3.
        /// </summary>
        public enum PermissionFlags : int
        {
            Read = 1,
            Create = 4,
            Delete = 8,
            Approve = 16,
            None = 0,
            Write = 2,
            Export = 64
        }

        /// <summary>
        /// Set by load and then written to by save.
        /// </summary>
        private Staff currentRecord;

        public StaffDetailsView()
        {
            StaffDetailsViewInitializer.Execute(this);
        }

        internal override int TrackingId { get { return IntConstants.Get(102319); } }

        public override void load(uint ptr)
        {
            // The filter holds the id so that its Matches method can serve as the predicate given
            // to Find.
            StaffIdFilter filter = new StaffIdFilter();
            filter.StaffId = ptr;

            // Runs before the role selection is set, so the items with their Key values exist when
            // SelectedValue is assigned below.
            fillStaffTypes();

            currentRecord = GameDatabase.ReserveStaff.Find(filter.Matches);
            if (BaseObjectComparer.IsSameObject(currentRecord, NoBaseObject.Value)) currentRecord = StaffByAddress.Execute(filter.StaffId);

            try
            {
                if (StaffContractCheck.Invoke(currentRecord))
                {
                    StaffGroupBox.Header = FourStringJoiner.JoinFour(TextFormatter.Normalize("Staff"), " for ", NationAndClubNameReader.Invoke(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(currentRecord))), "");

                    StaffGroupBox.IsEnabled = IntConstants.Get(102323) != 0;

                    // Uses the same en-GB culture that save parses with, so day and month keep
                    // their order on the way back.
                    StartDateTextBox.Text = ContractStartDateReader.Invoke(ContractOfStaffOrPlayer.Invoke(currentRecord)).ToString("d", CultureInfo.CreateSpecificCulture("en-GB"));
                    EndDateTextBox.Text = ContractEndDateReader.Invoke(ContractOfStaffOrPlayer.Invoke(currentRecord)).ToString("d", CultureInfo.CreateSpecificCulture("en-GB"));

                    ActiveLabel.Content = CurrencyHelper.FormatValue(IntConstants.Get(102327) != 0);
                    AmountTextBox.DataContext = ContractOfStaffOrPlayer.Invoke(currentRecord);
                    // The format pads the number to at least seven digits, so 42 shows as 0000042.
                    AmountTextBox.SetBinding(TextBox.TextProperty, new Binding("OtherInfo")
                    {
                        UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(102331),
                        StringFormat = "{0:0######}"
                    });

                    // Picks the item whose byte Key equals this value, using the SelectedValuePath
                    // set in fillStaffTypes.
                    AccessLevelComboBox.SelectedValue = ContractStaffTypeReader.Invoke(ContractOfStaffOrPlayer.Invoke(currentRecord));
                }
                else
                {
                    StaffGroupBox.IsEnabled = IntConstants.Get(102335) != 0;
                }
            }
            catch (Exception)
            {
            }
        }

        public override string save()
        {

            ListViewHelpers.Apply(IntConstants.Get(102339), this);

            if (StaffContractCheck.Invoke(currentRecord))
            {
                DateTime dt;
                // If the text fails to parse, the date is not written, so the record keeps its old
                // value.
                if (DateTime.TryParse(StartDateTextBox.Text, CultureInfo.CreateSpecificCulture("en-GB"), (DateTimeStyles)IntConstants.Get(102343), out dt)) ContractStartDateSetter.Invoke(ContractOfStaffOrPlayer.Invoke(currentRecord), dt);
                if (DateTime.TryParse(EndDateTextBox.Text, CultureInfo.CreateSpecificCulture("en-GB"), (DateTimeStyles)IntConstants.Get(102347), out dt)) SingletonSeventyEight.Invoke(ContractOfStaffOrPlayer.Invoke(currentRecord), dt);
            }

            // SelectedValue is the byte Key of the chosen pair.
            if (StaffContractCheck.Invoke(currentRecord) && AccessLevelComboBox.SelectedValue != null) ContractStaffTypeSetter.Invoke(ContractOfStaffOrPlayer.Invoke(currentRecord), (byte)AccessLevelComboBox.SelectedValue);
            
            return TextFormatter.Normalize("Staff");
        }


        /// <summary>
        /// Only digits may be typed into the number box.
        /// </summary>
        private void NumberTextBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !uint.TryParse(e.Text, out uint digit);
        }

        private void fillStaffTypes()
        {
            // Clearing first stops a repeated load from adding the entries twice.
            AccessLevelComboBox.Items.Clear();
            AccessLevelComboBox.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(102351), TextFormatter.Normalize("None")));
            AccessLevelComboBox.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(102355), TextFormatter.Normalize("Player")));
            AccessLevelComboBox.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(102359), TextFormatter.Normalize("Staff")));
            AccessLevelComboBox.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(102363), TextFormatter.Normalize("Scout")));
            // The Value text is what the user sees, and the Key is what SelectedValue reads and
            // sets.
            AccessLevelComboBox.DisplayMemberPath = "Value";
            AccessLevelComboBox.SelectedValuePath = "Key";
        }

        private sealed class StaffIdFilter
        {
            public uint StaffId;

            internal bool Matches(Staff staff)
            {
                // Matches on recordId alone, comparing it with the id given to load.
                return staff.recordId == StaffId;
            }
        }
    }
}
