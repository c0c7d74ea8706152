/*
 * Loads one PlayerStaff record into a WPF page and shows its names, nation, birth date and age as
 * plain values. Every other text box is bound to the record, or to an object an accessor returns
 * for it, so no box needs copying by hand. load resolves a pointer to the record, fills the nation
 * list, sets group visibility, then fills and binds the controls in LoadControls1; the nation must
 * be listed before it can be selected. The preset and plus/minus buttons rewrite whole attribute
 * groups through ApplyPresetToGroup and SetValueForPlayingStats and change the two rating boxes
 * only as text. save writes back just the hand-filled fields: names, birth date and nation.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class StaffEditorPage : PageBase
    {
        /// <summary>
        /// The record being edited. load sets it from the pointer it receives, Page_Unloaded
        /// replaces it with EmptyPlayerStaff.Value, and every handler and LoadControls1 read it,
        /// so none of them should run before load.
        /// </summary>
        public PlayerStaff Staff;

        /// <summary>
        /// Only hands the new page to StaffEditorPageInitializer.Call; no control is filled here, because Staff is
        /// not known until load runs.
        /// </summary>
        public StaffEditorPage()
        {
            StaffEditorPageInitializer.Call(this);
        }

        #region Events

        private void button1_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// On unload the field is pointed at EmptyPlayerStaff.Value, and any handler firing later
        /// sees that value. Bindings made in LoadControls1 captured their DataContext objects when
        /// they were set, so reassigning this field does not move them.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Staff = EmptyPlayerStaff.Value;
        }

        /// <summary>
        /// Steps every attribute group and then both rating boxes in one click. Each
        /// SetValueForPlayingStats call gets a constant, the group's GroupBox, an sbyte and a byte,
        /// all from IntConstants, so step sizes and limits live there rather than in this method.
        /// </summary>
        private void btnPlayerPlus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Groups are updated in a fixed order, Technical first and Form last; an exception
                // part way through stops the rest, so the order decides which groups have already
                // changed when a call fails.
                SetValueForPlayingStats(IntConstants.Get(96156), this.TechnicalGroup, (sbyte)IntConstants.Get(96160), (byte)IntConstants.Get(96164));
                SetValueForPlayingStats(IntConstants.Get(96168), this.DefenceGroup, (sbyte)IntConstants.Get(96172), (byte)IntConstants.Get(96176));
                SetValueForPlayingStats(IntConstants.Get(96180), this.ValueGroup, (sbyte)IntConstants.Get(96184), (byte)IntConstants.Get(96188));
                SetValueForPlayingStats(IntConstants.Get(96192), this.MentalGroup, (sbyte)IntConstants.Get(96196), (byte)IntConstants.Get(96200));
                SetValueForPlayingStats(IntConstants.Get(96204), this.ReputationGroup, (sbyte)IntConstants.Get(96208), (byte)IntConstants.Get(96212));
                SetValueForPlayingStats(IntConstants.Get(96216), this.ProfileGroup, (sbyte)IntConstants.Get(96220), (byte)IntConstants.Get(96224));
                SetValueForPlayingStats(IntConstants.Get(96228), this.FormGroup, (sbyte)IntConstants.Get(96232), (byte)IntConstants.Get(96236));

                // This initial value is never read: Int16.TryParse always assigns its out
                // argument, and sets it to 0 when parsing fails.
                short outValue = (short)IntConstants.Get(96240);

                // The box changes only when its text parses as a 16-bit integer; empty text,
                // letters or a number outside -32768..32767 leave it untouched. The result is
                // written only as box text; this method makes no call on Staff.
                if (Int16.TryParse(this.PrimaryValueBox.Text, out outValue))
                {
                    // Only values below the limit from IntConstants are raised; a value at or
                    // above it stays, so repeated clicks stop growing once they reach the limit.
                    if (outValue < IntConstants.Get(96244))
                    {
                        // The sum is computed as int and cast back to short; in the default
                        // unchecked context a result past 32767 wraps, for example 32767 + 1
                        // becomes -32768.
                        outValue = (short)(outValue + IntConstants.Get(96248));
                        this.PrimaryValueBox.Text = outValue.ToString();
                    }
                }

                // The second rating box follows the same rule with its own limit and step. It is
                // handled independently, so a failed parse of the first box does not stop it.
                if (Int16.TryParse(this.SecondaryValueBox.Text, out outValue))
                {
                    if (outValue < IntConstants.Get(96252))
                    {
                        outValue = (short)(outValue + IntConstants.Get(96256));
                        this.SecondaryValueBox.Text = outValue.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the group updates or the box handling ends the click and is
                // shown in a message box; groups already changed keep their new values.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Mirror of btnPlayerPlus_Click: the same groups in the same order with their own
        /// IntConstants arguments, after which the rating boxes are lowered instead of raised.
        /// </summary>
        private void btnPlayerMinus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetValueForPlayingStats(IntConstants.Get(96260), this.TechnicalGroup, (sbyte)IntConstants.Get(96264), (byte)IntConstants.Get(96268));
                SetValueForPlayingStats(IntConstants.Get(96272), this.DefenceGroup, (sbyte)IntConstants.Get(96276), (byte)IntConstants.Get(96280));
                SetValueForPlayingStats(IntConstants.Get(96284), this.ValueGroup, (sbyte)IntConstants.Get(96288), (byte)IntConstants.Get(96292));
                SetValueForPlayingStats(IntConstants.Get(96296), this.MentalGroup, (sbyte)IntConstants.Get(96300), (byte)IntConstants.Get(96304));
                SetValueForPlayingStats(IntConstants.Get(96308), this.ReputationGroup, (sbyte)IntConstants.Get(96312), (byte)IntConstants.Get(96316));
                SetValueForPlayingStats(IntConstants.Get(96320), this.ProfileGroup, (sbyte)IntConstants.Get(96324), (byte)IntConstants.Get(96328));
                SetValueForPlayingStats(IntConstants.Get(96332), this.FormGroup, (sbyte)IntConstants.Get(96336), (byte)IntConstants.Get(96340));

                short outValue = (short)IntConstants.Get(96344);

                if (Int16.TryParse(this.PrimaryValueBox.Text, out outValue))
                {
                    // Only values above the floor from IntConstants are lowered; a box at or below
                    // it stays, so repeated clicks stop there.
                    if (outValue > IntConstants.Get(96348))
                    {
                        outValue = (short)(outValue - IntConstants.Get(96352));
                        this.PrimaryValueBox.Text = outValue.ToString();
                    }
                }

                if (Int16.TryParse(this.SecondaryValueBox.Text, out outValue))
                {
                    if (outValue > IntConstants.Get(96356))
                    {
                        // The subtraction is done in int and cast to short, so in the default
                        // unchecked context a result below -32768 wraps to a large positive value.
                        outValue = (short)(outValue - IntConstants.Get(96360));
                        this.SecondaryValueBox.Text = outValue.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxResult result = MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Applies one quality preset to all seven attribute groups and sets both rating boxes to
        /// fixed texts. MentalGroup, ReputationGroup, ProfileGroup and FormGroup get paMid, while
        /// DefenceGroup, ValueGroup and TechnicalGroup get caMid. The other preset handlers have
        /// exactly this shape and differ only in the IntConstants and StringTable entries they
        /// read.
        /// </summary>
        private void btnPlayerLegend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                sbyte caMid;
                sbyte paMid = (sbyte)IntConstants.Get(96368);

                // caMid depends on AttributeFactorReader.Invoke(AppPaths.Configuration): one value when
                // it equals the constant, another otherwise. The same button can therefore give
                // different groups under another configuration, while paMid stays fixed.
                if (AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(96372))
                    caMid = (sbyte)IntConstants.Get(96376);
                else
                    caMid = (sbyte)IntConstants.Get(96380);

                // Mental goes first here, whereas the plus/minus handlers start with Technical;
                // the order only shows when a call throws and the later groups are skipped.
                ApplyPresetToGroup(IntConstants.Get(96384), this.MentalGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96388), this.DefenceGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96392), this.ValueGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96396), this.ReputationGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96400), this.ProfileGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96404), this.FormGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96408), this.TechnicalGroup, caMid);
                // Both rating boxes get the same StringTable entry here; every other preset reads
                // a separate entry for each box.
                this.PrimaryValueBox.Text = StringTable.Get(111766);
                this.SecondaryValueBox.Text = StringTable.Get(111766);
            }
            catch (Exception ex)
            {
                // A failure in any group skips the remaining groups and the rating boxes; groups
                // already set keep their preset values.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same preset shape as btnPlayerLegend_Click with its own constants. paMid is read after
        /// the configuration check here, which changes nothing because the two values are
        /// independent.
        /// </summary>
        private void btnPlayerWorldClass_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                sbyte caMid;

                if (AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(96416))
                    caMid = (sbyte)IntConstants.Get(96420);
                else
                    caMid = (sbyte)IntConstants.Get(96424);

                sbyte paMid = (sbyte)IntConstants.Get(96428);
                ApplyPresetToGroup(IntConstants.Get(96432), this.MentalGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96436), this.DefenceGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96440), this.ValueGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96444), this.ReputationGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96448), this.ProfileGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96452), this.FormGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96456), this.TechnicalGroup, caMid);
                this.PrimaryValueBox.Text = StringTable.Get(111773);
                this.SecondaryValueBox.Text = StringTable.Get(111780);
            }
            catch (Exception ex)
            {
                MessageBoxResult result = MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Same preset shape with its own IntConstants entries for both mid values and its own
        /// StringTable entries for the two rating boxes.
        /// </summary>
        private void btnPlayerInternational_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                sbyte caMid;

                if (AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(96464))
                    caMid = (sbyte)IntConstants.Get(96468);
                else
                    caMid = (sbyte)IntConstants.Get(96472);

                sbyte paMid = (sbyte)IntConstants.Get(96476);

                ApplyPresetToGroup(IntConstants.Get(96480), this.MentalGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96484), this.DefenceGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96488), this.ValueGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96492), this.ReputationGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96496), this.ProfileGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96500), this.FormGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96504), this.TechnicalGroup, caMid);

                this.PrimaryValueBox.Text = StringTable.Get(111787);
                this.SecondaryValueBox.Text = StringTable.Get(111794);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same preset shape again; only the constants and the two rating texts differ from the
        /// neighbouring presets.
        /// </summary>
        private void btnPlayerPro_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                sbyte caMid;

                if (AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(96512))
                    caMid = (sbyte)IntConstants.Get(96516);
                else
                    caMid = (sbyte)IntConstants.Get(96520);

                sbyte paMid = (sbyte)IntConstants.Get(96524);
                ApplyPresetToGroup(IntConstants.Get(96528), this.MentalGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96532), this.DefenceGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96536), this.ValueGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96540), this.ReputationGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96544), this.ProfileGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96548), this.FormGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96552), this.TechnicalGroup, caMid);
                this.PrimaryValueBox.Text = StringTable.Get(111801);
                this.SecondaryValueBox.Text = StringTable.Get(111808);
            }
            catch (Exception ex)
            {
                MessageBoxResult result = MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Same preset shape; its entries are read from IntConstants just after those of
        /// btnPlayerPro_Click.
        /// </summary>
        private void btnPlayerAverage_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                sbyte caMid;

                if (AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(96560))
                    caMid = (sbyte)IntConstants.Get(96564);
                else
                    caMid = (sbyte)IntConstants.Get(96568);

                sbyte paMid = (sbyte)IntConstants.Get(96572);
                ApplyPresetToGroup(IntConstants.Get(96576), this.MentalGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96580), this.DefenceGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96584), this.ValueGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96588), this.ReputationGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96592), this.ProfileGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96596), this.FormGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96600), this.TechnicalGroup, caMid);
                // Entry 72928 is shared: this preset puts it in the primary box and
                // btnPlayerPoor_Click puts it in the secondary box.
                this.PrimaryValueBox.Text = StringTable.Get(72928);
                this.SecondaryValueBox.Text = StringTable.Get(111815);
            }
            catch (Exception ex)
            {
                MessageBoxResult result = MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Same preset shape, reading the IntConstants entries that follow those of
        /// btnPlayerAverage_Click.
        /// </summary>
        private void btnPlayerPoor_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                sbyte caMid;

                if (AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(96608))
                    caMid = (sbyte)IntConstants.Get(96612);
                else
                    caMid = (sbyte)IntConstants.Get(96616);

                sbyte paMid = (sbyte)IntConstants.Get(96620);
                ApplyPresetToGroup(IntConstants.Get(96624), this.MentalGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96628), this.DefenceGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96632), this.ValueGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96636), this.ReputationGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96640), this.ProfileGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96644), this.FormGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96648), this.TechnicalGroup, caMid);
                this.PrimaryValueBox.Text = StringTable.Get(111822);
                // Reuses entry 72928, which btnPlayerAverage_Click places in the primary box.
                this.SecondaryValueBox.Text = StringTable.Get(72928);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Last of the presets, same shape, with the final block of preset constants.
        /// </summary>
        private void btnPlayerVeryPoor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                sbyte caMid;

                if (AttributeFactorReader.Invoke(AppPaths.Configuration) == IntConstants.Get(96656))
                    caMid = (sbyte)IntConstants.Get(96660);
                else
                    caMid = (sbyte)IntConstants.Get(96664);

                sbyte paMid = (sbyte)IntConstants.Get(96668);
                ApplyPresetToGroup(IntConstants.Get(96672), this.MentalGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96676), this.DefenceGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96680), this.ValueGroup, caMid);
                ApplyPresetToGroup(IntConstants.Get(96684), this.ReputationGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96688), this.ProfileGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96692), this.FormGroup, paMid);
                ApplyPresetToGroup(IntConstants.Get(96696), this.TechnicalGroup, caMid);
                this.PrimaryValueBox.Text = StringTable.Get(111827);
                // The secondary box gets entry 111822, the one btnPlayerPoor_Click puts in its
                // primary box, so neighbouring presets share rating texts.
                this.SecondaryValueBox.Text = StringTable.Get(111822);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites a currency text box after each change. It strips five StringTable strings,
        /// removes characters by a digit test, parses the rest as a double and formats it with a
        /// StringTable format plus a suffix. The caret then moves by however much the text grew or
        /// shrank. A sender that is not a TextBox makes the as-cast null, and the next line throws.
        /// </summary>
        private void TextBoxCurrency_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox pcbTextBox = sender as TextBox;
            //CaretIndex is the position where new text will be entered
            int pnCaretIndex = pcbTextBox.CaretIndex;
            // This length is taken after the user's edit, since TextChanged fires once the change
            // is in; it is the baseline for the caret shift computed below.
            int pnTextBoxLengthBeforeEdit = pcbTextBox.Text.Length;
            string psTextBoxText = pcbTextBox.Text;

            // The decorations come off before the character scan, so their characters are not
            // judged one by one and the suffix appended at the end is not stacked on the old one.
            psTextBoxText = psTextBoxText.Replace(StringTable.Get(5236), "");
            psTextBoxText = psTextBoxText.Replace(StringTable.Get(15928), "");
            psTextBoxText = psTextBoxText.Replace(StringTable.Get(15916), "");
            psTextBoxText = psTextBoxText.Replace(StringTable.Get(15944), "");
            psTextBoxText = psTextBoxText.Replace(StringTable.Get(16705), "");

            // The bound is re-read from the string on every pass because Remove shortens it inside
            // the loop; the start, step and stop test all come from IntConstants.
            for (int i = IntConstants.Get(96748); ((i > psTextBoxText.Length - IntConstants.Get(96784)) ? 1 : 0) == IntConstants.Get(96788); i = i + IntConstants.Get(96780))
            {
                // Only characters whose Char.IsDigit result matches the constant enter this
                // branch. The first position gets its own test on the character itself; every
                // later position takes a fixed flag from IntConstants.
                if ((Char.IsDigit(psTextBoxText[i]) ? 1 : 0) == IntConstants.Get(96752))
                {
                    int pnRemoveFlag = i != 0
                        ? IntConstants.Get(96764)
                        : (((psTextBoxText[i] == IntConstants.Get(96756)) ? 1 : 0) == IntConstants.Get(96760) ? 1 : 0);

                    if (pnRemoveFlag != 0)
                    {
                        psTextBoxText = psTextBoxText.Remove(i, IntConstants.Get(96768));
                    }
                    else
                    {
                        // With a zero flag a character is still removed, but only at an index
                        // beyond the IntConstants threshold, so an early position can survive the
                        // scan.
                        if (i > IntConstants.Get(96772))
                            psTextBoxText = psTextBoxText.Remove(i, IntConstants.Get(96776));
                    }
                }
            }

            double pdValue;
            // The parse result is ignored: on failure pdValue is 0, so text that is not a number
            // is formatted as zero rather than rejected.
            double.TryParse(psTextBoxText, out pdValue);

            // Empty text would also parse to 0; this branch gives it the fallback StringTable
            // entry instead of a formatted zero.
            if (psTextBoxText != "")
            {
                psTextBoxText = string.Format(StringTable.Get(112087), pdValue);
            }
            else
            {
                psTextBoxText = StringTable.Get(23589);
            }

            // Assigning Text raises TextChanged again, so this handler runs once more on its own
            // output.
            pcbTextBox.Text = psTextBoxText + StringTable.Get(112110);

            // Example: caret at 4 in a 6-character text that becomes 8 characters gives 4 + (8 -
            // 6) = 6. The caret stays beside the same digits when formatting adds characters
            // before it.
            int pnCaretIndexCorrection = pnCaretIndex + (pcbTextBox.Text.Length - pnTextBoxLengthBeforeEdit);

            // A corrected index that fails the IntConstants bound is replaced by another
            // IntConstants value, so the caret is never set from an index the bound rejects.
            if (((pnCaretIndexCorrection < IntConstants.Get(96800)) ? 1 : 0) == IntConstants.Get(96804))
                pcbTextBox.CaretIndex = pnCaretIndexCorrection;
            else
                pcbTextBox.CaretIndex = IntConstants.Get(96808);

            // Handled is set from a constant, not from anything computed in this handler.
            e.Handled = IntConstants.Get(96812) != 0;
        }


        /// <summary>
        /// Reformats a height box like the currency handler, but more simply. Only the unit suffix
        /// is stripped, characters picked by the Char.IsDigit test are removed with no
        /// first-position rule, and no parsing or formatting happens before the suffix goes back
        /// on.
        /// </summary>
        private void TextBoxHeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox pcbTextBox = sender as TextBox;
            int pnCaretIndex = pcbTextBox.CaretIndex;
            int pnTextBoxLengthBeforeEdit = pcbTextBox.Text.Length;
            string psTextBoxText;

            psTextBoxText = pcbTextBox.Text;
            // The suffix comes off first so its characters are not scanned, and so the one
            // appended below replaces it instead of doubling it.
            psTextBoxText = psTextBoxText.Replace(StringTable.Get(112139), "");

            for (int i = IntConstants.Get(96816); ((i > psTextBoxText.Length - IntConstants.Get(96832)) ? 1 : 0) == IntConstants.Get(96836); i = i + IntConstants.Get(96828))
            {
                if ((Char.IsDigit(psTextBoxText, i) ? 1 : 0) == IntConstants.Get(96820))
                {
                    psTextBoxText = psTextBoxText.Remove(i, IntConstants.Get(96824));
                }
            }

            // An empty result falls back to the same StringTable entry the currency handler uses,
            // so a cleared box never shows the suffix alone.
            if (psTextBoxText == "")
                psTextBoxText = StringTable.Get(23589);

            pcbTextBox.Text = psTextBoxText + StringTable.Get(112139);
            // Example: caret 2, length 5 before, and one character dropped so the new length is 4,
            // gives 2 + (4 - 5) = 1.
            int pnCaretIndexCorrection = pnCaretIndex + (pcbTextBox.Text.Length - pnTextBoxLengthBeforeEdit);

            if (((pnCaretIndexCorrection < IntConstants.Get(96840)) ? 1 : 0) == IntConstants.Get(96844))
                pcbTextBox.CaretIndex = pnCaretIndexCorrection;
            else
                pcbTextBox.CaretIndex = IntConstants.Get(96848);

            e.Handled = IntConstants.Get(96852) != 0;


        }

        /// <summary>
        /// Identical to TextBoxHeight_TextChanged except for the suffix string and its own
        /// IntConstants entries; keep the two in step when changing either.
        /// </summary>
        private void TextBoxWeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox pcbTextBox = sender as TextBox;
            int pnCaretIndex = pcbTextBox.CaretIndex;
            int pnTextBoxLengthBeforeEdit = pcbTextBox.Text.Length;
            string psTextBoxText;

            psTextBoxText = pcbTextBox.Text;
            psTextBoxText = psTextBoxText.Replace(StringTable.Get(112144), "");

            for (int i = IntConstants.Get(96856); ((i > psTextBoxText.Length - IntConstants.Get(96872)) ? 1 : 0) == IntConstants.Get(96876); i = i + IntConstants.Get(96868))
            {
                if ((Char.IsDigit(psTextBoxText, i) ? 1 : 0) == IntConstants.Get(96860))
                {
                    psTextBoxText = psTextBoxText.Remove(i, IntConstants.Get(96864));
                }
            }

            if (psTextBoxText == "")
                psTextBoxText = StringTable.Get(23589);

            pcbTextBox.Text = psTextBoxText + StringTable.Get(112144);
            int pnCaretIndexCorrection = pnCaretIndex + (pcbTextBox.Text.Length - pnTextBoxLengthBeforeEdit);

            if (((pnCaretIndexCorrection < IntConstants.Get(96880)) ? 1 : 0) == IntConstants.Get(96884))
                pcbTextBox.CaretIndex = pnCaretIndexCorrection;
            else
                pcbTextBox.CaretIndex = IntConstants.Get(96888);

            e.Handled = IntConstants.Get(96892) != 0;

        }

        #endregion

        #region Methods
        /// <summary>
        /// Fills the nation list. It has to run before LoadControls1, because selecting the
        /// record's nation by SelectedValue only finds a match once ItemsSource and
        /// SelectedValuePath are in place.
        /// </summary>
        private void SetValueForDetailAttributes()
        {
            this.NationComboBox.ItemsSource = NoItemsSource.Items;

            this.NationComboBox.Items.Clear();
            // Nations are sorted by the key NationAndClubNameReader returns and copied into a list, so the
            // combo box holds a snapshot taken at load and WPF does not rerun the sort when it
            // enumerates the items.
            this.NationComboBox.ItemsSource = GameDatabase.Nations.OrderBy(nation => NationAndClubNameReader.Invoke(nation)).ToList();
            // Both paths are property names read from StringTable; the SelectedValue set in
            // LoadControls1 is matched against the property named by SelectedValuePath.
            this.NationComboBox.DisplayMemberPath = StringTable.Get(15230);
            this.NationComboBox.SelectedValuePath = StringTable.Get(6631);
        }
        #endregion Methods

        #region PagePart Override

        /// <summary>
        /// Creates the track id for the Page.
        /// </summary>
        internal override int TrackingId
        {
            // Page identifier read from IntConstants; it does not depend on which record is
            // loaded.
            get { return IntConstants.Get(96896); }
        }

        /// <summary>
        /// Runs when the page is shown for a record. It resolves the pointer, clears the controls,
        /// fills the nation list, sets seven groups' visibility from IntConstants, fills and binds
        /// every control, and registers groups in LoadTrackingEvents. ResetControls comes first, so
        /// anything LoadControls1 sets later overrides it.
        /// </summary>
        public override void load(uint ptr)
        {
            // The pointer is resolved on every call, so reusing the page for another record
            // replaces Staff before any control reads it.
            this.Staff = PlayerStaffAtAddress.Call(ptr);
            this.ResetControls();
            SetValueForDetailAttributes();
            // NameGroup, PhysicalGroup, OriginGroup and AttackGroup are not touched here and keep
            // whatever visibility they already have.
            this.MentalGroup.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(96900);
            this.DefenceGroup.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(96904);
            this.ValueGroup.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(96908);
            this.ReputationGroup.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(96912);
            this.ProfileGroup.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(96916);
            this.TechnicalGroup.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(96920);
            this.FormGroup.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(96924);

            // LoadControls1 must follow SetValueForDetailAttributes for the nation selection, and
            // LoadTrackingEvents runs last, after every group's visibility and contents are set.
            this.LoadControls1();
            this.LoadTrackingEvents();
        }

        /// <summary>
        /// Fills the names, nation, birth date and age once by value and binds every other box to
        /// Staff or to an object obtained from it. Everything sits in one try with an empty catch,
        /// so an exception at any step leaves all later controls unfilled and unbound, with no
        /// message.
        /// </summary>
        private void LoadControls1()
        {
            try
            {
                //Person Details (Name, Nationality, Birth Date)

                this.FirstNameBox.Text = PersonFirstNameReader.Invoke(this.Staff);
                this.LastNameBox.Text = PersonSecondNameReader.Invoke(this.Staff);
                this.CommonNameBox.Text = PersonCommonNameReader.Invoke(this.Staff);

                // Each name box's MaxLength is set to the current name's length, so an edit can
                // shorten or replace a name but not lengthen it; an empty name gives MaxLength 0,
                // which a WPF TextBox treats as no limit.
                this.FirstNameBox.MaxLength = FirstNameBox.Text.Length;
                this.LastNameBox.MaxLength = LastNameBox.Text.Length;
                this.CommonNameBox.MaxLength = CommonNameBox.Text.Length;

                // The nation is selected by value: RecordIdAndUriEscaper turns the result of
                // PersonNationReader into the key matched through SelectedValuePath. If no item
                // matches, nothing is selected, and save later passes a null nation.
                this.NationComboBox.SelectedValue = RecordIdAndUriEscaper.Invoke(PersonNationReader.Invoke(this.Staff));
                // The birth date is formatted with a fixed pattern and a fixed culture from
                // StringTable; save parses with the same culture, so the two agree independent of
                // the machine's regional settings.
                this.BirthDateBox.Text = PersonBirthDateReader.Invoke(this.Staff).ToString(StringTable.Get(87636), CultureInfo.CreateSpecificCulture(StringTable.Get(3432)));

                // Each bound box gets a DataContext and a Binding whose path is a property name
                // from StringTable. Its UpdateSourceTrigger, cast from IntConstants, decides when
                // typed text is pushed to the source.
                this.AccelerationBox.DataContext = this.Staff;
                this.AccelerationBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(6778)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96928) });
                this.PaceBox.DataContext = this.Staff;
                this.PaceBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(6813)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96932) });
                this.StrengthPhysBox.DataContext = this.Staff;
                this.StrengthPhysBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(6747)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96936) });
                // The two rating boxes are bound here as well; the preset and plus/minus handlers
                // change them only through their Text.
                this.PrimaryValueBox.DataContext = this.Staff;
                this.PrimaryValueBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(3747)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96940) });
                this.SecondaryValueBox.DataContext = this.Staff;
                this.SecondaryValueBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(3752)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96944) });

                // Age is the difference of two values read from Staff, cast to byte; in the
                // default unchecked context a negative difference wraps, for example -1 becomes
                // 255. It is display only, and save never writes it back.
                byte age = (byte)(PotentialAbilityValueReader.Invoke(this.Staff) - PlayerAgeReader.Invoke(this.Staff));
                this.AgeBox.Text = age.ToString();

                // These three boxes are bound a second time with the same paths; SetBinding
                // replaces the earlier binding on the same property, so only this second
                // UpdateSourceTrigger takes effect.
                this.AccelerationBox.DataContext = this.Staff;
                this.AccelerationBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(6778)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96948) });
                this.PaceBox.DataContext = this.Staff;
                this.PaceBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(6813)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96952) });
                this.StrengthPhysBox.DataContext = this.Staff;
                this.StrengthPhysBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(6747)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96956) });

                // Height, Weight and body measurements
                this.HeightBox.DataContext = this.Staff;
                this.HeightBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(3683)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96960) });
                this.WeightBox.DataContext = this.Staff;
                this.WeightBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(3698)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96964) });
                this.ShoeSizeBox.DataContext = this.Staff;
                this.ShoeSizeBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(3715)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96968) });
                this.ChestBox.DataContext = this.Staff;
                this.ChestBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(3730)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96972) });

                // Profile
                this.HeadingPhysBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                // From here on each group binds to the object one accessor returns:
                // PlayerHiddenAttributesReader here, then MentalGroupOfPlayer, GoalkeeperAttributesOfPlayer,
                // PersonalityGroupOfPerson, PlayerContractReader, PlayerTechnicalAttributesReader and PlayerPhysicalAttributesReader.
                // The accessor is called again for every box, so boxes in a group share one source
                // only if it returns the same object each time.
                this.HeadingPhysBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(126299)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96976) });
                this.NaturalFitnessBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                this.NaturalFitnessBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(126324)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96980) });
                this.AdaptabilityBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                this.AdaptabilityBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(126341)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96984) });
                this.InjuryProneBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                this.InjuryProneBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(122275)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96988) });
                this.AmbitionBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                this.AmbitionBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(126364)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96992) });
                this.ConsistencyBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                this.ConsistencyBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(126381)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(96996) });
                this.ImportantMatchesBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                this.ImportantMatchesBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(126406)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97000) });
                this.VersatilityBox.DataContext = PlayerHiddenAttributesReader.Invoke(this.Staff);
                this.VersatilityBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(122305)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97004) });

                // Mental
                this.VisionBox.DataContext = MentalGroupOfPlayer.Invoke(this.Staff);
                this.VisionBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(148982)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97008) });
                this.ComposureBox.DataContext = MentalGroupOfPlayer.Invoke(this.Staff);
                this.ComposureBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(148999)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97012) });
                this.DecisionBox.DataContext = MentalGroupOfPlayer.Invoke(this.Staff);
                this.DecisionBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(119763)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97016) });
                this.AnticipationBox.DataContext = MentalGroupOfPlayer.Invoke(this.Staff);
                this.AnticipationBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149024)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97020) });

                // Defence
                this.TackleBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                // TackleBox here and TacklingBox in the technical group use the same property name
                // from StringTable, but against different sources, GoalkeeperAttributesOfPlayer's and
                // PlayerTechnicalAttributesReader's.
                this.TackleBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112364)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97024) });
                this.MarkingBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.MarkingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112383)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97028) });
                this.InterceptBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.InterceptBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112402)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97032) });
                this.CommandBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.CommandBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112417)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97036) });
                this.ReflexBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.ReflexBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112440)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97040) });
                this.PositioningBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.PositioningBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112467)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97044) });
                this.AggressionBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.AggressionBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(4881)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97048) });
                this.CompositionBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.CompositionBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112480)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97052) });
                this.DribblingBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.DribblingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112497)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97056) });
                this.HandlingBox.DataContext = GoalkeeperAttributesOfPlayer.Invoke(this.Staff);
                this.HandlingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112516)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97060) });

                // Reputation
                this.LoyaltyBox.DataContext = PersonalityGroupOfPerson.Invoke(this.Staff);
                this.LoyaltyBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149043)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97064) });
                this.PressureBox.DataContext = PersonalityGroupOfPerson.Invoke(this.Staff);
                this.PressureBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149070)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97068) });
                this.ProfessionalismBox.DataContext = PersonalityGroupOfPerson.Invoke(this.Staff);
                this.ProfessionalismBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149107)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97072) });
                this.TemperamentBox.DataContext = PersonalityGroupOfPerson.Invoke(this.Staff);
                this.TemperamentBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149126)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97076) });

                // Value
                this.WagesBox.DataContext = PlayerContractReader.Invoke(this.Staff);
                this.WagesBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(18243)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97080) });
                this.ContractBox.DataContext = PlayerContractReader.Invoke(this.Staff);
                this.ContractBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(113000)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97084) });
                this.ReleaseClauseBox.DataContext = PlayerContractReader.Invoke(this.Staff);
                this.ReleaseClauseBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(113041)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97088) });
                this.ScoutingBox.DataContext = PlayerContractReader.Invoke(this.Staff);
                this.ScoutingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(113086)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97092) });
                this.SquadRoleBox.DataContext = PlayerContractReader.Invoke(this.Staff);
                this.SquadRoleBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(113121)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97096) });
                this.NationalTeamBox.DataContext = PlayerContractReader.Invoke(this.Staff);
                this.NationalTeamBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149153)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97100) });
                this.YouthBox.DataContext = PlayerContractReader.Invoke(this.Staff);
                this.YouthBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149180)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97104) });

                // Technical
                this.TacklingBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.TacklingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112364)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97108) });
                this.ClearanceBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.ClearanceBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(121787)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97112) });
                this.HeadingBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.HeadingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(121798)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97116) });
                this.Stamina2Box.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.Stamina2Box.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(121819)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97120) });
                this.PassBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.PassBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(121842)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97124) });
                this.CrossBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.CrossBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(121865)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97128) });
                this.DribbleBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.DribbleBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(18156)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97132) });
                this.FinishingBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.FinishingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149215)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97136) });
                this.LongShotBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.LongShotBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149230)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97140) });
                this.VolleyBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.VolleyBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(121899)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97144) });
                this.FreeKickBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.FreeKickBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(120121)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97148) });
                this.PenaltyBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.PenaltyBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(121922)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97152) });
                this.CurlBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.CurlBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(149247)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97156) });
                this.JumpingBox.DataContext = PlayerTechnicalAttributesReader.Invoke(this.Staff);
                this.JumpingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(120132)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97160) });

                // Origin
                this.StrengthBox.DataContext = PlayerPhysicalAttributesReader.Invoke(this.Staff);
                // The Origin boxes come last, so they are the first left unbound if any earlier
                // step throws into the empty catch.
                this.StrengthBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112792)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97164) });
                this.SpeedBox.DataContext = PlayerPhysicalAttributesReader.Invoke(this.Staff);
                this.SpeedBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112825)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97168) });
                this.StaminaBox.DataContext = PlayerPhysicalAttributesReader.Invoke(this.Staff);
                this.StaminaBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112836)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97172) });
                this.ShootingBox.DataContext = PlayerPhysicalAttributesReader.Invoke(this.Staff);
                this.ShootingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112861)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97176) });
                this.SkillBox.DataContext = PlayerPhysicalAttributesReader.Invoke(this.Staff);
                this.SkillBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(84300)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97180) });
                this.TechniqueBox.DataContext = PlayerPhysicalAttributesReader.Invoke(this.Staff);
                this.TechniqueBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112894)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97184) });
                this.PassingBox.DataContext = PlayerPhysicalAttributesReader.Invoke(this.Staff);
                this.PassingBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(112907)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(97188) });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes back only the hand-filled fields: names, birth date and nation; bound boxes are
        /// not read here at all. Before that it passes ten group boxes with their keys to
        /// ListViewHelpers.DeserializeVisibilityState, more than the seven LoadTrackingEvents
        /// passes at load. It has no try, so any exception reaches the caller.
        /// </summary>
        public override string save()
        {
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97192), this.NameGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97196), this.PhysicalGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97200), this.OriginGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97204), this.AttackGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97208), this.MentalGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97212), this.DefenceGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97216), this.ValueGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97220), this.ReputationGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97224), this.ProfileGroup);
            ListViewHelpers.DeserializeVisibilityState(IntConstants.Get(97228), this.TechnicalGroup);

            // Each name is compared with the stored value using a StringComparison from
            // IntConstants, and the 1-or-0 result is tested against another constant to decide
            // whether the setter is called; last and common name repeat this pattern.
            if ((this.FirstNameBox.Text.Equals(PersonFirstNameReader.Invoke(this.Staff), (StringComparison)IntConstants.Get(97232)) ? 1 : 0) == IntConstants.Get(97236))
                PersonFirstNameSetter.Invoke(this.Staff, this.FirstNameBox.Text);

            if ((this.LastNameBox.Text.Equals(PersonSecondNameReader.Invoke(this.Staff), (StringComparison)IntConstants.Get(97240)) ? 1 : 0) == IntConstants.Get(97244))
                PersonSecondNameSetter.Invoke(this.Staff, this.LastNameBox.Text);

            if ((this.CommonNameBox.Text.Equals(PersonCommonNameReader.Invoke(this.Staff), (StringComparison)IntConstants.Get(97248)) ? 1 : 0) == IntConstants.Get(97252))
                SingletonSixtyNine.Invoke(this.Staff, this.CommonNameBox.Text);

            DateTime dt;

            // Parsed with the culture that formatted the date in LoadControls1 and with
            // DateTimeStyles from IntConstants; text that does not parse leaves the stored birth
            // date unchanged, without a message.
            if (DateTime.TryParse(this.BirthDateBox.Text, CultureInfo.CreateSpecificCulture(StringTable.Get(3432)), (DateTimeStyles)IntConstants.Get(97256), out dt))
                DateOfBirthSetter.Invoke(this.Staff, dt);

            // The selected item is cast to Nation and passed on as it is; with no selection the
            // cast yields null and PersonNationSetter receives null, while an item of another type throws
            // InvalidCastException.
            PersonNationSetter.Invoke(this.Staff, (Nation)this.NationComboBox.SelectedItem);

            // The returned text is a StringTable entry run through TextFormatter.Normalize; it
            // does not depend on what was written.
            return TextFormatter.Normalize(StringTable.Get(113142));
        }

        #endregion

        #region Tracking

        /// <summary>
        /// The layout wires these hover handlers to the row's transparent rectangle, the name box
        /// and the edit button alike, so the button's visibility follows the pointer over the whole
        /// row. Enter and leave each cast their own IntConstants value to Visibility.
        /// </summary>
        private void FirstName_MouseEnter(object sender, MouseEventArgs e)
        {
            this.FirstNameEditButton.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(97260);
        }

        private void FirstName_MouseLeave(object sender, MouseEventArgs e)
        {
            this.FirstNameEditButton.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(97264);
        }



        /// <summary>
        /// Same hover pattern for the last-name row, with its own pair of IntConstants entries.
        /// </summary>
        private void LastName_MouseEnter(object sender, MouseEventArgs e)
        {
            this.LastNameEditButton.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(97268);
        }

        private void LastName_MouseLeave(object sender, MouseEventArgs e)
        {
            this.LastNameEditButton.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(97272);
        }
        /// <summary>
        /// Same hover pattern for the common-name row, with its own pair of IntConstants entries.
        /// </summary>
        private void CommonName_MouseEnter(object sender, MouseEventArgs e)
        {
            this.CommonNameEditButton.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(97276);
        }

        private void CommonName_MouseLeave(object sender, MouseEventArgs e)
        {
            this.CommonNameEditButton.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(97280);
        }

        /// <summary>
        /// Passes seven groups, each with its own key, to ListViewHelpers.SerializeVisibilityState
        /// after the controls are filled. FormGroup, whose visibility load sets, is passed neither
        /// here nor in save. NameGroup, PhysicalGroup and AttackGroup are passed only in save.
        /// </summary>
        private void LoadTrackingEvents()
        {
            ListViewHelpers.SerializeVisibilityState(IntConstants.Get(97284), this.OriginGroup);
            ListViewHelpers.SerializeVisibilityState(IntConstants.Get(97288), this.DefenceGroup);
            ListViewHelpers.SerializeVisibilityState(IntConstants.Get(97292), this.MentalGroup);
            ListViewHelpers.SerializeVisibilityState(IntConstants.Get(97296), this.TechnicalGroup);
            ListViewHelpers.SerializeVisibilityState(IntConstants.Get(97300), this.ReputationGroup);
            ListViewHelpers.SerializeVisibilityState(IntConstants.Get(97304), this.ValueGroup);
            ListViewHelpers.SerializeVisibilityState(IntConstants.Get(97308), this.ProfileGroup);
        }

        #endregion Tracking
    }
}
