/*
 * Builds a filter popup whose two constructors copy shared values from ObjectHolder, NoClub
 * and an integer constant table into fields, then call InitializeControls to theme the window,
 * fill every combo and list, pick a starting tab and reset the renew checkbox. SetActiveTab later
 * picks which of three tab items is visible and selected, and GetDataContext hands back the object
 * captured at construction.
 */
#pragma warning disable 1591

namespace App2 {
    internal sealed partial class StaffFilterPopup : FMRTE_GUI.PopupWindow, System.Windows.Markup.IComponentConnector {
        public StaffFilterPopup() {
            InitializeComponent();
            // Flags come from constant lookups, where any nonzero value counts as true; the owner
            // constructor reads different keys.
            isInitialized = IntConstants.Get(112823) != 0;
            isReadOnly = IntConstants.Get(112827) != 0;
            dataContext = ObjectHolder.Value;
            club = NoClub.Item;
            // Each of the five text ids gets its own ReadFlagSetValue call with the same argument,
            // made in this fixed order.
            defaultTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            headerTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            hintTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            errorTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            titleTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            // Fields are all assigned before control setup runs, so InitializeControls and the
            // methods it calls see them already set.
            InitializeControls();
        }
        /// <summary>
        /// Passes the owner window to PopupWindow and otherwise repeats the parameterless setup.
        /// </summary>
        public StaffFilterPopup(System.Windows.Window owner) : base(owner) {
            InitializeComponent();
            isInitialized = IntConstants.Get(112831) != 0;
            isReadOnly = IntConstants.Get(112835) != 0;
            dataContext = ObjectHolder.Value;
            club = NoClub.Item;
            defaultTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            headerTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            hintTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            errorTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            titleTextId = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
            this.InitializeControls();
        }
        /// <summary>
        /// The tab's integer value is checked against three looked-up constants in turn, and the
        /// first match sets all three tab visibilities and selects one tab. A value matching none
        /// leaves the tabs as they were, though CurrentTab and isInitialized are still updated.
        /// </summary>
        public void SetActiveTab(Priority tab) {
            this.CurrentTab = tab;
            isInitialized = IntConstants.Get(109347) != 0;
            if ((int)tab == IntConstants.Get(109351)) {
                detailsTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109355);
                membersTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109359);
                financeTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109363);
                detailsTab.IsSelected = IntConstants.Get(109367) != 0;
            } else if ((int)tab == IntConstants.Get(109371)) {
                detailsTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109375);
                membersTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109379);
                financeTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109383);
                membersTab.IsSelected = IntConstants.Get(109387) != 0;
            } else if ((int)tab == IntConstants.Get(109391)) {
                detailsTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109395);
                membersTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109399);
                financeTab.Visibility = (System.Windows.Visibility)IntConstants.Get(109403);
                financeTab.IsSelected = IntConstants.Get(109407) != 0;
            }
        }
        public object GetDataContext() {
            // This is the object read from ObjectHolder.Value when the popup was built.
            return dataContext;
        }
        private void InitializeControls() {
            // The theme is applied before any lists are filled, and the tab selection and
            // control-state refresh come last, after every list has its items.
            ThemeHelper.Apply(this);
            cancelButton.IsCancel = IntConstants.Get(109411) != 0;
            okButton.IsDefault = IntConstants.Get(109415) != 0;
            FillModeCombo();
            FillNationCombos();
            PopulateFilterLists();
            PopulateComboBoxes();
            PopulatePositionCombos();
            PopulateStatusItems();
            details.ReloadFormation();
            ApplyFlagLabels();
            tabs.SelectedIndex = IntConstants.Get(109419);
            RefreshControlStates();
            // A null nullable bool is reset by reference, and whatever value the resetter leaves,
            // null included, becomes the checkbox state.
            bool? renewChecked = default(bool?);
            NullableBoolResetter.ResetToDefault(ref renewChecked);
            renewCheckBox.IsChecked = renewChecked;
        }
        private void PopulateStatusItems() {
            // Clearing first keeps repeated calls from adding the entries twice.
            statusCombo.Items.Clear();
            // The first entry has empty text and serves as the blank choice.
            statusCombo.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.ClubStatus, string>((FMRTE_Framework.GameObjects.ClubStatus)IntConstants.Get(109423), string.Empty));
            int i = statusCombo.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.ClubStatus, string>((FMRTE_Framework.GameObjects.ClubStatus)IntConstants.Get(109427), TextFormatter.Normalize(StringTable.GetString(123978))));
            int iIndex1 = statusCombo.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.ClubStatus, string>((FMRTE_Framework.GameObjects.ClubStatus)IntConstants.Get(109431), TextFormatter.Normalize(StringTable.GetString(124059))));
            int iIndex2 = statusCombo.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.ClubStatus, string>((FMRTE_Framework.GameObjects.ClubStatus)IntConstants.Get(109435), TextFormatter.Normalize(StringTable.GetString(124146))));
            // These string-table names pick which member of each key-value pair is shown and which
            // is returned as SelectedValue.
            statusCombo.DisplayMemberPath = StringTable.GetString(3655);
            statusCombo.SelectedValuePath = StringTable.GetString(55887);
        }
    }
}
