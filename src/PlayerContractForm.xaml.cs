/*
 * Backs a WPF page for editing one player's contract data, with its named controls and Click
 * handlers coming from the matching XAML. PopulateComboBoxes fills four combo boxes with key and
 * text pairs, so a selection yields its key. The add handler branches on a status byte read
 * through ContractOfStaffOrPlayer.Invoke(player). One branch matches the player's unhappiness list against
 * another player's first entry, the other stamps one fixed date on every entry, and both end with
 * ClearForm. The new-clausule handler shows or hides its own button against ClauseLimit and adds a
 * bound ClausuleEditor to StackPanelClausules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework;

namespace App2
{
    /// <summary>
    /// Interaction logic for PlayerContractForm.xaml
    /// </summary>
    internal sealed partial class ClausuleEditorPage : PageBase
    {
        #region Constructor
        public ClausuleEditorPage()
        {
            // InitializeComponent loads the XAML and assigns the named controls, so nothing may
            // touch ComboBoxUnhappiness, StackPanelClausules or the buttons before it has run.
            InitializeComponent();
           

        }
        #endregion

        #region properties
        #region Override Properties
        /// <summary>
        /// Returns the value IntConstants.Get gives for its fixed key, overriding the PageBase
        /// member.
        /// </summary>
        internal override int TrackingId { get { return IntConstants.Get(104983); } }
        #endregion Override Properties
        #endregion properties

        /// <summary>
        /// Player whose data every handler reads through ContractOfStaffOrPlayer.Invoke; the handlers use it
        /// without checking it first.
        /// </summary>
        private Player player;

        /// <summary>
        /// Each box is cleared before it is filled, so a second call replaces the entries instead
        /// of appending duplicates.
        /// </summary>
        private void PopulateComboBoxes()
        {

            ComboBoxUnhappiness.Items.Clear();
            ComboBoxUnhappiness.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(105143), TextFormatter.Normalize(StringTable.Get(148293))));
            ComboBoxUnhappiness.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(105147), TextFormatter.Normalize(StringTable.Get(148410))));
            ComboBoxUnhappiness.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(105151), TextFormatter.Normalize(StringTable.Get(148515))));
            ComboBoxUnhappiness.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(105155), TextFormatter.Normalize(StringTable.Get(148626))));
            ComboBoxUnhappiness.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(105159), TextFormatter.Normalize(StringTable.Get(124146))));
            // DisplayMemberPath shows each pair's Value text, and SelectedValuePath makes
            // SelectedValue return the Key, here a byte from IntConstants.
            ComboBoxUnhappiness.DisplayMemberPath = "Value";
            ComboBoxUnhappiness.SelectedValuePath = "Key";

            ComboBoxTeamStatus.Items.Clear();
            ComboBoxTeamStatus.Items.Add(new KeyValuePair<TeamStatus, string>(TeamStatus.FirstSquad, TextFormatter.Normalize(StringTable.Get(104688))));
            ComboBoxTeamStatus.Items.Add(new KeyValuePair<TeamStatus, string>(TeamStatus.Reserves, TextFormatter.Normalize(StringTable.Get(104813))));
            ComboBoxTeamStatus.Items.Add(new KeyValuePair<TeamStatus, string>(TeamStatus.Youth, TextFormatter.Normalize(StringTable.Get(104930))));
            ComboBoxTeamStatus.Items.Add(new KeyValuePair<TeamStatus, string>(TeamStatus.Unemployed, TextFormatter.Normalize(StringTable.Get(105055))));
            ComboBoxTeamStatus.Items.Add(new KeyValuePair<TeamStatus, string>(TeamStatus.Amateurs, TextFormatter.Normalize(StringTable.Get(105166))));
            ComboBoxTeamStatus.Items.Add(new KeyValuePair<TeamStatus, string>(TeamStatus.ExPro, TextFormatter.Normalize(StringTable.Get(105287))));
            ComboBoxTeamStatus.Items.Add(new KeyValuePair<TeamStatus, string>(TeamStatus.Ex, TextFormatter.Normalize(StringTable.Get(105408))));
            ComboBoxTeamStatus.DisplayMemberPath = "Value";
            ComboBoxTeamStatus.SelectedValuePath = "Key";

            // ComboBoxLevel and ComboBoxPriority use string keys 160973 and 161092 in swapped
            // order with different IntConstants keys, so the same label carries a different value
            // in each box.
            ComboBoxLevel.Items.Clear();
            ComboBoxLevel.Items.Add(new KeyValuePair<int, string>(IntConstants.Get(105191), TextFormatter.Normalize(StringTable.Get(160973))));
            ComboBoxLevel.Items.Add(new KeyValuePair<int, string>(IntConstants.Get(105195), TextFormatter.Normalize(StringTable.Get(161092))));
            ComboBoxLevel.Items.Add(new KeyValuePair<int, string>(IntConstants.Get(105199), TextFormatter.Normalize(StringTable.Get(161207))));
            ComboBoxLevel.DisplayMemberPath = "Value";
            ComboBoxLevel.SelectedValuePath = "Key";

            ComboBoxPriority.Items.Clear();
            ComboBoxPriority.Items.Add(new KeyValuePair<int, string>(IntConstants.Get(105203), TextFormatter.Normalize(StringTable.Get(161092))));
            ComboBoxPriority.Items.Add(new KeyValuePair<int, string>(IntConstants.Get(105207), TextFormatter.Normalize(StringTable.Get(160973))));
            ComboBoxPriority.Items.Add(new KeyValuePair<int, string>(IntConstants.Get(105211), TextFormatter.Normalize(StringTable.Get(161332))));
            ComboBoxPriority.DisplayMemberPath = "Value";
            ComboBoxPriority.SelectedValuePath = "Key";
        }
       

        private void NumberTextBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
        }

        private void PositiveOnly_TextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
        }
      

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
        }

       

       

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The status byte and the capped unhappiness list come from the same
            // ContractOfStaffOrPlayer.Invoke(player) result, both read before the branch.
            Byte playerStatus = ContractStatusReader.Invoke(ContractOfStaffOrPlayer.Invoke(player));
            CappedList<PlayerUnhappiness> playerHappiness = ContractUnhappinessReader.Invoke(ContractOfStaffOrPlayer.Invoke(player));

            if (playerStatus == IntConstants.Get(105215))
            {
                // When PlayerValidCheck is true for a player, the test is that player's status above a
                // constant; otherwise the result is the constant comparison alone, which is the
                // same for every player. FirstOrDefault takes the first match in
                // GameDatabase.Players order.
                Player eligiblePlayer = GameDatabase.Players.FirstOrDefault(p => PlayerValidCheck.Invoke(p) ? ContractStatusReader.Invoke(ContractOfStaffOrPlayer.Invoke(p)) > IntConstants.Get(118891) : IntConstants.Get(118895) != 0);
                // Only the first unhappiness entry of the matched player is compared below.
                PlayerUnhappiness unhappy = ContractUnhappinessReader.Invoke(ContractOfStaffOrPlayer.Invoke(eligiblePlayer)).FirstOrDefault();
                // The list is passed on only when that entry is a different base object from
                // NoBaseObject.Value; otherwise this branch changes nothing before ClearForm.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(unhappy, NoBaseObject.Value))
                {
                    uint previousUnhappyId = playerHappiness.IndexOf(unhappy);
                    ContractUnhappinessSetter.Invoke(ContractOfStaffOrPlayer.Invoke(player), UnhappinessListCopier.Invoke(playerHappiness));
                }
            }
            else
            {
                // The using block disposes the enumerator even if UnhappinessEndDateSetter throws partway,
                // while entries already stamped keep the new date.
                using (IEnumerator<PlayerUnhappiness> enumerator = UnhappinessListEnumerator.Invoke(playerHappiness))
                {
                    while (enumerator.MoveNext())
                    {
                        PlayerUnhappiness pUh = enumerator.Current;
                        // Every entry gets the same date, built from three IntConstants values as
                        // year, month and day; the DateTime constructor throws if they form no
                        // valid date.
                        UnhappinessEndDateSetter.Invoke(pUh, new DateTime(IntConstants.Get(105219), IntConstants.Get(105223), IntConstants.Get(105227)));
                    }
                }
            }
            // Runs after either branch, so the form is reset whether or not anything changed.
            ClearForm();
        }

        private void btnNewClausule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The next clausule is fetched before the limit check, so it is taken even when
                // the button is about to be hidden.
                Clausule clausule = ContractOfStaffOrPlayer.Invoke(player).GetNextClausule();
                // The button stays visible only while ContractClauseCountReader is below ClauseLimit; Hidden
                // keeps its layout space, unlike Collapsed.
                if (ContractClauseCountReader.Invoke(ContractOfStaffOrPlayer.Invoke(player)) < ClauseLimit.Invoke(ContractOfStaffOrPlayer.Invoke(player)))
                {
                    this.ButtonNewClausule.Visibility = System.Windows.Visibility.Visible;
                }
                else
                    this.ButtonNewClausule.Visibility = System.Windows.Visibility.Hidden;

                // An editor is added only when the clausule is a different base object from
                // NoBaseObject.Value.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(clausule, NoBaseObject.Value))
                {
                    ClausuleEditor f = new ClausuleEditor();
                    f.CurrentClausule = clausule;
                    // The editor joins StackPanelClausules before BindClausule runs, so it is
                    // already in the visual tree when it binds.
                    StackPanelClausules.Children.Add(f);
                    f.Visibility = System.Windows.Visibility.Visible;
                    f.BindClausule();
                }
            }
            catch (Exception ex)
            {
                // Any failure above is shown by its message and then logged through
                // MainWindow4.LogError; an editor already added stays in the panel.
                MessageBoxResult result = MessageBox.Show(ex.Message);
                MainWindow4.LogError(ex);
            }
        }

        private void btnNewBonus_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
