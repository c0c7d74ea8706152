/*
 * Fills the controls of a draggable popup and dispatches its search. Four nation combo boxes get a
 * blank first entry followed by every nation in the game database sorted by name. The mode combo
 * gets four key/text pairs, and twenty-two labels each show whether a looked-up constant is
 * nonzero. The search button picks one of three searches from the selected tab index, while OK and
 * Cancel make the same call.
 */
namespace App2
{
    using FMRTE_Framework.GameObjects;
    using FMRTE_GUI;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    internal sealed partial class StaffFilterPopup : PopupWindow
    {
        #region Label Preparation

        /// <summary>
        /// Each label reads its own constant and tests it against zero, so any nonzero value shows
        /// as on and only zero shows as off. The calls are independent, so their order does not
        /// matter.
        /// </summary>
        public void ApplyFlagLabels()
        {
            this.FlagLabel01.Content = CurrencyHelper.FormatValue(IntConstants.Get(109651) != 0);
            this.FlagLabel02.Content = CurrencyHelper.FormatValue(IntConstants.Get(109655) != 0);
            this.FlagLabel03.Content = CurrencyHelper.FormatValue(IntConstants.Get(109659) != 0);
            this.FlagLabel04.Content = CurrencyHelper.FormatValue(IntConstants.Get(109663) != 0);
            this.FlagLabel05.Content = CurrencyHelper.FormatValue(IntConstants.Get(109667) != 0);
            this.FlagLabel06.Content = CurrencyHelper.FormatValue(IntConstants.Get(109671) != 0);
            this.FlagLabel07.Content = CurrencyHelper.FormatValue(IntConstants.Get(109675) != 0);
            this.FlagLabel08.Content = CurrencyHelper.FormatValue(IntConstants.Get(109679) != 0);
            this.FlagLabel09.Content = CurrencyHelper.FormatValue(IntConstants.Get(109683) != 0);
            this.FlagLabel10.Content = CurrencyHelper.FormatValue(IntConstants.Get(109687) != 0);
            this.FlagLabel11.Content = CurrencyHelper.FormatValue(IntConstants.Get(109691) != 0);
            this.FlagLabel12.Content = CurrencyHelper.FormatValue(IntConstants.Get(109695) != 0);
            this.FlagLabel13.Content = CurrencyHelper.FormatValue(IntConstants.Get(109699) != 0);
            this.FlagLabel14.Content = CurrencyHelper.FormatValue(IntConstants.Get(109703) != 0);
            this.FlagLabel15.Content = CurrencyHelper.FormatValue(IntConstants.Get(109707) != 0);
            this.FlagLabel16.Content = CurrencyHelper.FormatValue(IntConstants.Get(109711) != 0);
            this.FlagLabel17.Content = CurrencyHelper.FormatValue(IntConstants.Get(109715) != 0);
            this.FlagLabel18.Content = CurrencyHelper.FormatValue(IntConstants.Get(109719) != 0);
            this.FlagLabel19.Content = CurrencyHelper.FormatValue(IntConstants.Get(109723) != 0);
            this.FlagLabel20.Content = CurrencyHelper.FormatValue(IntConstants.Get(109727) != 0);
            this.FlagLabel21.Content = CurrencyHelper.FormatValue(IntConstants.Get(109731) != 0);
            this.FlagLabel22.Content = CurrencyHelper.FormatValue(IntConstants.Get(109735) != 0);
        }

        #endregion

        #region Mouse Event Handling

        /// <summary>
        /// The base handler runs first so normal mouse-down processing still happens. DragMove then
        /// holds until the button is released, and it works only while the left button is down,
        /// which this event guarantees.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        #endregion

        #region Button Event Handling

        /// <summary>
        /// OK and Cancel make the identical call, so neither one saves or discards anything the
        /// other does not.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            WindowHider.CloseThisWindow(this);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            WindowHider.CloseThisWindow(this);
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // The two tab indices are checked in order and the first match wins. Any other index,
            // including -1 when no tab is selected, falls through to the staff search.
            if (this.SearchTabs.SelectedIndex == IntConstants.Get(109739)) this.GetNationData();
            else if (this.SearchTabs.SelectedIndex == IntConstants.Get(109743)) this.GetPlayerData();
            else this.GetStaffData();
        }

        #endregion

        #region ComboBox Preparation

        private void FillModeCombo()
        {
            this.ModeCombo.Items.Clear();
            // Each item pairs a byte key with display text. Only the first text skips
            // TextFormatter.Normalize.
            this.ModeCombo.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(109747), StringTable.Get(16705)));
            this.ModeCombo.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(109751), TextFormatter.Normalize(StringTable.Get(132312))));
            this.ModeCombo.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(109755), TextFormatter.Normalize(StringTable.Get(132417))));
            this.ModeCombo.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(109759), TextFormatter.Normalize(StringTable.Get(132522))));

            // With these paths, SelectedValue yields the byte Key of the chosen pair while the
            // list shows the Value text.
            this.ModeCombo.SelectedValuePath = "Key";
            this.ModeCombo.DisplayMemberPath = "Value";
        }

        private void FillNationCombos()
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            this.FourthNationCombo.Items.Clear();
            this.FirstNationCombo.Items.Clear();
            this.SecondNationCombo.Items.Clear();
            this.ThirdNationCombo.Items.Clear();

            // The empty string takes index 0 in each list, so nations start at index 1. With three
            // nations, each combo ends up holding four items.
            int firstnation = this.FirstNationCombo.Items.Add(string.Empty);
            int firstclub = this.SecondNationCombo.Items.Add(string.Empty);
            int firstlanguage = this.ThirdNationCombo.Items.Add(string.Empty);
            int firstposition = this.FourthNationCombo.Items.Add(string.Empty);

            List<Nation> nations = new List<Nation>(GameDatabase.Nations.Count);

            foreach (var nation in GameDatabase.Nations)
                nations.Add(nation);

            // OrderBy is stable, so nations with the same Name keep their database order.
            nations = nations.OrderBy(x => x.Name).ToList();

            foreach (Nation nation in nations)
            {
                // Every nation goes into all four lists in the same order, so a given index means
                // the same nation in each.
                int nationIndex = this.FirstNationCombo.Items.Add(nation);
                int languageIndex = this.ThirdNationCombo.Items.Add(nation);
                int positionIndex = this.FourthNationCombo.Items.Add(nation);
                int clubIndex = this.SecondNationCombo.Items.Add(nation);
            }

            // Each starting selection comes from its own constant. A value of 0 leaves the blank
            // entry selected, and a value of n selects the nth nation in name order.
            this.FirstNationCombo.SelectedIndex = IntConstants.Get(109763);
            this.ThirdNationCombo.SelectedIndex = IntConstants.Get(109767);
            this.FourthNationCombo.SelectedIndex = IntConstants.Get(109771);
            this.SecondNationCombo.SelectedIndex = IntConstants.Get(109775);
        }

        #endregion
    }

}
