/*
 * Edits one general position held in the shared Scout.GeneralPositions list. The caller sets
 * PositionType, and then load finds the first list entry whose GeneralPositionTypeReader key equals it. It
 * remembers that entry's index and binds every TextBox to the entry or to objects obtained from
 * it. Later, save writes SelectedPosition back into the list at that same index while holding a
 * lock on the list. The two goalkeeper group boxes are shown or hidden together by a pair of check
 * handlers. Three TextChanged handlers rewrite currency, height and weight text while keeping the
 * caret near where the user typed. Failures during construction, loading and binding are caught
 * and shown in a message box instead of being thrown to the caller.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Data;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;
using System.Data.OleDb;
using Microsoft.Win32;

namespace App2
{
    internal sealed partial class GeneralPositionPage : PageBase
    {
        /// <summary>
        /// Builds the named controls from the markup. A failure is reported in a message box
        /// instead of being thrown, so the page object still exists but some named fields may be
        /// null, and later code that touches them can fail.
        /// </summary>
        public GeneralPositionPage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + StringTable.GetString(16705) + ex.Source);
            }
        }

        #region Start

        /// <summary>
        /// The entry being edited. load assigns it from the list. BindPosition uses it directly, or
        /// through one of the Get calls, as the DataContext of every field. save stores it back at
        /// positionIndex.
        /// </summary>
        public FMRTE_Framework.Scouting.GeneralPosition SelectedPosition;
        /// <summary>
        /// Must be set before load runs; load compares it with GeneralPositionTypeReader.Get of each list
        /// entry to choose which one to edit.
        /// </summary>
        public EnumPlayerGeneralPositions PositionType; //general position to load
        /// <summary>
        /// Shared by load and save so both work on the same slot. It is 0 until a match is found.
        /// When load finds no match it keeps its earlier value, so the entry at that earlier index
        /// is loaded and is the one save later replaces.
        /// </summary>
        private int positionIndex;  // Position index

        private void button1_Click(object sender, RoutedEventArgs e)
        {
        }


        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Both goalkeeper groups are always switched together, here and in the unchecked handler
        /// below, so they never show in different states.
        /// </summary>
        private void chkShowGKAttributes_Checked(object sender, RoutedEventArgs e)
        {
            GkAttributesGroup.Visibility = System.Windows.Visibility.Visible;
            GkDetailsGroup.Visibility = System.Windows.Visibility.Visible;
        }

        private void chkShowGKAttributes_Unchecked(object sender, RoutedEventArgs e)
        {
            // Hidden, unlike Collapsed, keeps the space the groups take in the StackPanel, so the
            // groups and buttons below them do not move when the boxes disappear.
            GkAttributesGroup.Visibility = System.Windows.Visibility.Hidden;
            GkDetailsGroup.Visibility = System.Windows.Visibility.Hidden;
        }
        #endregion

        private void btnNewHistoryPoint_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Rewrites a currency field on every change. It replaces five table strings, runs a digit
        /// pass, parses the rest as a double, formats it with the format string from entry 112087,
        /// appends the string from entry 112110, and then moves the caret by however much the text
        /// grew or shrank.
        /// </summary>
        private void TextBoxCurrency_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // The caret and the length are read before any rewrite, so the shift below is measured
            // against the text the user just produced and not against the formatted result.
            int cursorPos = textBox.CaretIndex;
            int textLength = textBox.Text.Length;
            KeyConverter keyConverter = new KeyConverter();
            String s = textBox.Text;

            // Each of these five table strings is replaced with entry 23589. That is the same
            // entry tested after parsing to decide whether formatting is skipped, so the outcome
            // of that test depends on what these replacements leave behind.
            s = s.Replace(StringTable.GetString(5236), StringTable.GetString(23589));
            s = s.Replace(StringTable.GetString(15928), StringTable.GetString(23589));
            s = s.Replace(StringTable.GetString(15916), StringTable.GetString(23589));
            s = s.Replace(StringTable.GetString(15944), StringTable.GetString(23589));
            s = s.Replace(StringTable.GetString(16705), StringTable.GetString(23589));

            for (int i = 0; i <= s.Length - 1; ++i)
            {
                if (!Char.IsDigit(s[i]))
                {
                    if (i != 0 || s[i].ToString() == StringTable.GetString(112110) || s[i].ToString() == StringTable.GetString(25337) || s[i].ToString() == StringTable.GetString(15928))
                        s = s.Remove(i, 1);
                    else if (i > 1)
                        s = s.Remove(i, 1);
                }
            }

            double currency = 0;
            // TryParse leaves currency at 0 when s cannot be parsed, and result is never read. So
            // any remainder that is not exactly entry 23589 is still formatted, as zero if parsing
            // failed.
            bool result = Double.TryParse(s, out currency);

            // Only a remainder exactly equal to entry 23589 bypasses the format string. Every
            // other remainder, including one TryParse rejected, goes through string.Format.
            if (s != StringTable.GetString(23589))
                s = string.Format(StringTable.GetString(112087), currency);
            else
                s = StringTable.GetString(23589);
            // The string from entry 112110 is always appended. When the new text differs from the
            // current text, this assignment raises TextChanged again, so the handler also runs on
            // its own output.
            textBox.Text = s + StringTable.GetString(112110);

            // The caret moves by the net change in length. For example, a caret at 2 in a
            // 4-character text that becomes 7 characters goes to 2 + (7 - 4) = 5. A result past
            // the end is clamped to the text length.
            int newCursorPosition = cursorPos + (textBox.Text.Length - textLength);
            if (newCursorPosition <= textBox.Text.Length)
                textBox.CaretIndex = Math.Max(0, newCursorPosition);
            else
                textBox.CaretIndex = textBox.Text.Length;

            // Marks the routed TextChanged event as handled, so handlers higher in the tree that
            // do not ask for handled events never see it.
            e.Handled = true;
        }

        /// <summary>
        /// Handles height fields the same way as currency but without any parsing or formatting. It
        /// removes the suffix from entry 112139 and runs the digit pass. If only entry 23589 is
        /// left, it substitutes entry 25337, then appends the suffix again and shifts the caret.
        /// </summary>
        private void TextBoxHeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            int cursorPos = textBox.CaretIndex;
            int textLength = textBox.Text.Length;
            KeyConverter keyConverter = new KeyConverter();
            String s = textBox.Text;

            // Every copy of the suffix is removed before one copy is appended below. This keeps
            // the suffix from piling up when assigning Text makes the handler run again on its own
            // result.
            s = s.Replace(StringTable.GetString(112139), StringTable.GetString(23589));

            for (int i = 0; i <= s.Length - 1; ++i)
            {
                if (!Char.IsDigit(s, i))
                {
                    s = s.Remove(i, 1);
                    --i;
                }
            }

            // The check compares the whole remainder, so entry 25337 is used only when the digit
            // pass and the suffix removal together leave exactly entry 23589.
            if (s == StringTable.GetString(23589))
                s = StringTable.GetString(25337);

            // Setting Text here re-enters this handler when the value changes; the suffix removal
            // at the top of the next run undoes the append made by this one.
            textBox.Text = s + StringTable.GetString(112139);

            // Same caret arithmetic as the currency handler: the caret shifts by the net length
            // change and is clamped to the end of the text.
            int newCursorPosition = cursorPos + (textBox.Text.Length - textLength);
            if (newCursorPosition <= textBox.Text.Length)
                textBox.CaretIndex = Math.Max(0, newCursorPosition);
            else
                textBox.CaretIndex = textBox.Text.Length;

            e.Handled = true;
        }

        /// <summary>
        /// Same steps as the height handler, with the suffix from entry 112144 in place of the one
        /// from entry 112139.
        /// </summary>
        private void TextBoxWeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            int cursorPos = textBox.CaretIndex;
            int textLength = textBox.Text.Length;

            KeyConverter keyConverter = new KeyConverter();
            String s = textBox.Text;

            // As with height, stripping every copy of the suffix first means the append below
            // leaves exactly one copy, even though assigning Text re-enters this handler.
            s = s.Replace(StringTable.GetString(112144), StringTable.GetString(23589));

            for (int i = 0; i <= s.Length - 1; ++i)
            {
                if (!Char.IsDigit(s, i))
                {
                    s = s.Remove(i, 1);
                    --i;
                }
            }

            if (s == StringTable.GetString(23589))
                s = StringTable.GetString(25337);

            // The caret adjustment that follows measures against the length that includes this
            // appended suffix.
            textBox.Text = s + StringTable.GetString(112144);

            int newCursorPosition = cursorPos + (textBox.Text.Length - textLength);
            if (newCursorPosition <= textBox.Text.Length)
                textBox.CaretIndex = Math.Max(0, newCursorPosition);
            else
                textBox.CaretIndex = textBox.Text.Length;

            e.Handled = true;
        }

        /// <summary>
        /// A fixed identifier for this page, read from IntConstants entry 99788; it does not change
        /// with the loaded position.
        /// </summary>
        internal override int TrackId
        {
            get
            {
                return IntConstants.Get(99788);
            }
        }

        /// <summary>
        /// Loads the position chosen by PositionType and binds the page to it; the ptr argument is
        /// not read. The order matters. The list is filled if needed before it is searched, the
        /// index is found before the entry is read, and SelectedPosition is set before BindPosition
        /// runs, because every binding's DataContext comes from it.
        /// </summary>
        public override void load(uint ptr)
        {
            try
            {
                // PositionType is read once here, so a change to it during the search does not
                // affect which entry is matched.
                EnumPlayerGeneralPositions s = PositionType;

                ClearBindings();

                // Force the Scout class to load the positions
                if (Scout.GeneralPositions == NoGeneralPositionList.Positions)
                    ScoutPositionsLoader.Invoke();

                // A linear search where the first matching entry wins, so any later entries with
                // the same key are never selected by this page.
                for (int i = 0; i < Scout.GeneralPositions.Count; i++)
                {
                    if (GeneralPositionTypeReader.Get(Scout.GeneralPositions[i]) == s)
                    {
                        positionIndex = i;
                        break;
                    }
                }

                // The list is read at positionIndex whether or not the loop matched; with no
                // match, the index left over from before (0 on a new page) decides which entry is
                // loaded.
                SelectedPosition = Scout.GeneralPositions[positionIndex];
                BindPosition();
            }
            catch (Exception ex)
            {
                // Only the message is shown and the result is not read. The page keeps whatever
                // SelectedPosition and bindings it had before the step that failed.
                MessageBoxResult result = MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Gives each TextBox a DataContext and binds its Text to a property path taken from the
        /// string table. Every TextBox declared in the markup gets exactly one binding here.
        /// UpdateSourceTrigger.PropertyChanged pushes each keystroke to the source instead of
        /// waiting for focus to leave, which is the TextBox default. If one statement throws, the
        /// fields bound before it stay bound and those after it stay unbound.
        /// </summary>
        private void BindPosition()
        {
            try
            {
                // The two group 6 fields bind to SelectedPosition itself. Every other field binds
                // to an object returned by a Get call on it, and that call is made again for each
                // field.
                PositionGroup6Field1.DataContext = SelectedPosition;
                PositionGroup6Field1.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(10672)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup6Field2.DataContext = SelectedPosition;
                PositionGroup6Field2.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153071)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                // All eight group 2 fields take their DataContext from GeneralPositionPhysicalReader.Get.
                // PositionGroup2Field8 is bound third, out of numeric order, so find a field by
                // name rather than by where it falls in this list.
                PositionGroup2Field1.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field1.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153086)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup2Field2.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field2.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153123)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup2Field8.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field8.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153152)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup2Field3.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field3.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153187)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup2Field4.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field4.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153214)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup2Field5.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field5.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153243)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup2Field6.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field6.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153280)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup2Field7.DataContext = GeneralPositionPhysicalReader.Get(SelectedPosition);
                PositionGroup2Field7.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153319)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });


                // Group 1 fields bind through TechnicalGroupOfPosition.Get and group 3 fields through
                // MentalGroupOfPosition.Get. The two groups are interleaved from here on, so when
                // changing a field, go by its name and not its place in the sequence.
                PositionGroup1Field1.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field1.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153354)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field2.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field2.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153383)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field3.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field3.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153414)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field4.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field4.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153445)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field5.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field5.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153472)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field6.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field6.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153503)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                // Although it sits among the group 1 statements, this is a group 3 field and uses
                // MentalGroupOfPosition.Get like the rest of group 3.
                PositionGroup3Field11.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field11.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153530)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field7.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field7.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153563)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field11.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field11.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153590)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field8.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field8.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153629)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field6.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field6.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153658)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field2.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field2.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153683)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field7.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field7.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153720)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field12.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field12.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153751)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field9.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field9.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153786)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field10.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field10.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153819)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field9.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field9.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153850)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field12.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field12.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153873)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field13.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field13.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153900)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field14.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field14.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153929)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field14.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field14.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153958)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                // Group 4 fields bind through GeneralPositionPersonalityReader.Get, except PositionGroup4Field9 further
                // down.
                PositionGroup4Field1.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field1.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(153991)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup1Field13.DataContext = TechnicalGroupOfPosition.Get(SelectedPosition);
                PositionGroup1Field13.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154028)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup4Field8.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field8.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154059)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup4Field7.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field7.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154088)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup4Field6.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field6.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154115)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup4Field4.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field4.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154136)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field10.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field10.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154163)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                // Group 5 fields take their DataContext from PositionGroup5Holder.Get; all four
                // are bound in the statements that follow, mixed with group 3 and 4 fields.
                PositionGroup5Field2.DataContext = PositionGroup5Holder.Get(SelectedPosition);
                PositionGroup5Field2.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154196)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup4Field3.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field3.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154227)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field3.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field3.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154254)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup5Field1.DataContext = PositionGroup5Holder.Get(SelectedPosition);
                PositionGroup5Field1.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154281)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field1.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field1.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154316)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup4Field2.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field2.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154349)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup5Field3.DataContext = PositionGroup5Holder.Get(SelectedPosition);
                PositionGroup5Field3.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154376)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                // This group 4 field uses PositionGroup5Holder.Get, like the group 5 fields, and
                // not GeneralPositionPersonalityReader.Get like the rest of its own group.
                PositionGroup4Field9.DataContext = PositionGroup5Holder.Get(SelectedPosition);
                PositionGroup4Field9.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154421)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup5Field4.DataContext = PositionGroup5Holder.Get(SelectedPosition);
                PositionGroup5Field4.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154460)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup4Field5.DataContext = GeneralPositionPersonalityReader.Get(SelectedPosition);
                PositionGroup4Field5.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154495)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field8.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field8.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154536)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field4.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field4.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154575)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                PositionGroup3Field5.DataContext = MentalGroupOfPosition.Get(SelectedPosition);
                PositionGroup3Field5.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154606)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                // All eleven fields of the second goalkeeper group bind through
                // GeneralPositionGoalkeeperReader.Get. Hiding that group with the check handlers does not
                // remove these bindings, so the fields stay connected to their source while
                // hidden.
                GkDetailsField1.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField1.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154645)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField2.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField2.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154684)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField3.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField3.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154723)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField4.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField4.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154762)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField5.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField5.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154799)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField6.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField6.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154828)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField7.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField7.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154855)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField8.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField8.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154886)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField9.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField9.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154915)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField10.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField10.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154948)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                GkDetailsField11.DataContext = GeneralPositionGoalkeeperReader.Get(SelectedPosition);
                GkDetailsField11.SetBinding(TextBox.TextProperty,
                    new Binding(StringTable.GetString(154991)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            }
            catch (Exception ex)
            {
                // The catch only shows the message. Bindings set before the failing statement
                // remain in place, and no further fields are bound.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Writes the edited entry back into the shared list and returns a status string. It relies
        /// on load having set positionIndex and SelectedPosition first. ListViewHelpers.Apply runs
        /// first, outside the lock, with this page and IntConstants entry 100048. Because the
        /// bindings push every keystroke, the edits are already held by the bound objects when this
        /// runs.
        /// </summary>
        public override string save()
        {
            ListViewHelpers.Apply(IntConstants.Get(100048), this);

            // Locks on the list object itself. The slot write, the GeneralPositionsFileSaver call and the
            // window refresh therefore run as one step for any other code that locks the same
            // list, and in that order.
            lock (FMRTE_Framework.Scouting.Scout.GeneralPositions)
            {
                // Replaces the slot load read from, so the edited position keeps its place in the
                // list.
                FMRTE_Framework.Scouting.Scout.GeneralPositions[positionIndex] = SelectedPosition;
                bool saved = GeneralPositionsFileSaver
                    .Invoke();
                // The refresh runs while the lock is still held, after the list slot and the
                // GeneralPositionsFileSaver call.
                MainWindow4.GetInstance().Refresh();
            }
            // Returns table entry 155020 passed through TextFormatter.Normalize. The string is the
            // same on every call and does not reflect what the steps above reported.
            return TextFormatter.Normalize(StringTable.GetString(155020));
        }
    }
}
