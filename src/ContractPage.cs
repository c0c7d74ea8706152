/*
 * Lists one player's transfers and lets the user add clauses to the contract this page holds. load
 * hides the clubs, clause and contract group boxes and fills the clause-type combo. It then gets
 * the player from a pointer and binds the transfers whose PlayerId matches. Picking a transfer
 * passes its list index to displayStops. Adding a clause works only while the page's contract
 * matches NoBaseObject.Value; the new clause gets an editor only if it matches that value too.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using log4net;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.DataTools;
using FMRTE_Framework.Utilities;

namespace App2
{
    /// <summary>
    /// Interaction logic for ContractPage.xaml
    /// </summary>
    internal sealed partial class ContractPage : PageBase
    {
        #region atributos

        private Player _thePlayer;
        private List<TransferInfo> _theTransfers;
        /// <summary>
        /// Taken from NoContract.Value when the page is built; load never reassigns it.
        /// </summary>
        private Contract _contrato = NoContract.Value;

        #endregion

        public ContractPage()
        {
            InitializeComponent();
        }

        internal override int trkId { get { return IntConstants.Get(95920); } }

        public override void load(uint ptr)
        {
            // Every load starts with all three group boxes hidden.
            this.ClauseGroup.Visibility = System.Windows.Visibility.Hidden;
            this.ContractGroup.Visibility = System.Windows.Visibility.Hidden;
            this.ClubsGroup.Visibility = System.Windows.Visibility.Hidden;

            this.cargarCombos();

            _thePlayer = PlayerManager.theManager.getPlayer(ptr);
            // FindAll returns a new list, empty when the player has no transfers, so the Count
            // check below never sees null.
            _theTransfers = GameDatabase.Transfers.FindAll(t => t.PlayerId == _thePlayer.PlayerId);

            try
            {
                if (_theTransfers.Count > 0)
                {
                    ClubsList.ItemsSource = _theTransfers;
                }
                else ClubsList.ItemsSource = null;
            }
            catch(Exception) { }
        }

        private void listAffClubs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so displayStops only ever gets a real
            // row index.
            if (ClubsList.SelectedIndex != -1)
            {
                displayStops(ClubsList.SelectedIndex);
            }
        }   

        #region MÉTODOS PRIVADOS

        /// <summary>
        /// Clearing first keeps repeated loads from adding the entries twice. Each entry pairs a
        /// byte key 0–4 with localized text, so the combo shows the text and SelectedValue is the
        /// byte.
        /// </summary>
        private void cargarCombos()
        {
            ClauseTypeCombo.Items.Clear();
            ClauseTypeCombo.Items.Add(new KeyValuePair<byte, string>(0, LanguageSelector.theSelector.get(148293)));
            ClauseTypeCombo.Items.Add(new KeyValuePair<byte, string>(1, LanguageSelector.theSelector.get(148410)));
            var idx = ClauseTypeCombo.Items.Add(new KeyValuePair<byte, string>(2, LanguageSelector.theSelector.get(148515)));
            var idx1 = ClauseTypeCombo.Items.Add(new KeyValuePair<byte, string>(3, LanguageSelector.theSelector.get(148626)));
            var idx2 = ClauseTypeCombo.Items.Add(new KeyValuePair<byte, string>(4, LanguageSelector.theSelector.get(124146)));
            ClauseTypeCombo.DisplayMemberPath = "Value";
            ClauseTypeCombo.SelectedValuePath = "Key";
        }

        private void btnNewClausule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this._contrato, NoBaseObject.Value))
                {
                    Clausule clausula = this._contrato.createNewClausule();

                    // The count is taken after the new clause is created, so it includes that
                    // clause. With a limit of 3 and two clauses before, the count becomes 3 and
                    // the button is hidden.
                    if (this._contrato.getNumClausulas() < ContractTools.getMaxClausulas(this._contrato))
                    {
                        NewClauseButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else NewClauseButton.Visibility = System.Windows.Visibility.Hidden;

                    if (BaseObjectEqualityComparer.AreDifferentBaseObjects(clausula, NoBaseObject.Value))
                    {
                        ClausuleEditor c = new ClausuleEditor();
                        c.CurrentClausule = clausula;

                        int idx = ClauseItemsPanel.Children.Add(c);
                        c.Visibility = System.Windows.Visibility.Visible;
                        // BindClausule runs last, after CurrentClausule is set and the editor is
                        // in the panel.
                        c.BindClausule();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxResult res = MessageBox.Show(ex.Message);
                MainWindow4.LogError(ex);
            }
        }

        #endregion
    }
}
