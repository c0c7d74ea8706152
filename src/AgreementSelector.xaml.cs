/*
 * Lets the user choose whether a team counts as a European Union member through an agreement
 * (KindCombo index 0) or a nation (index 1), with PartnerCombo listing the matching items sorted
 * by name. LoadSelection must run first to fill both combos from the team's stored state, and
 * later changes of kind rebuild the partner list through the selection handler.
 */
using FMRTE_Framework.Core;
using FMRTE_Framework.GameObjects;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace App2 {
	/// <summary>
	/// Lógica de interacción para AgreementSelector.xaml
	/// </summary>
	internal sealed partial class AgreementSelector : UserControl {
		private TreatedAsUEInfo currentTactics = null;

		public AgreementSelector() {
			this.InitializeComponent();
		}

		private void InitComboType() {
			KindCombo.Items.Clear();
			int indexAgreement = KindCombo.Items.Add( StringUtils.FirstLetterLower( StringTable.GetString( "STRID_GAME_ID_89775" /* Agreement */)));
			int indexNation = KindCombo.Items.Add( StringUtils.FirstLetterLower( StringTable.GetString( "STRID_GAME_ID_89915" /* Nation */)));
		}

		public void LoadSelection( uint teamId) {
			currentTactics = RensUtils.GetTeamByUniqueId( teamId);

			InitComboType();

			// Setting SelectedIndex fires comboType_SelectionChanged, which rebuilds PartnerCombo,
			// so the partner value is chosen only after the index is set.
			if ( RTEHandler.IsNationTreated( currentTactics)) {
				InitCombos();
				KindCombo.SelectedIndex = 1;
				PartnerCombo.SelectedValue = currentTactics.Nation.ID;
			}
			else {
				InitCombosAgreement();
				KindCombo.SelectedIndex = 0;
				if ( currentTactics.Agreement != null) PartnerCombo.SelectedValue = currentTactics.Agreement.ID;
			}
		}

		private void InitCombos() {
			// Items.Clear throws while ItemsSource is in use, so the source is detached first.
			PartnerCombo.ItemsSource = null;
			PartnerCombo.Items.Clear();
			PartnerCombo.ItemsSource = GameDatabase.Nations.OrderBy(x => x.Name).ToList();
			PartnerCombo.DisplayMemberPath = "Name";
			PartnerCombo.SelectedValuePath = "ID";
		}

		private void InitCombosAgreement() {
			PartnerCombo.ItemsSource = null;
			PartnerCombo.Items.Clear();
			PartnerCombo.ItemsSource = GameDatabase.Agreements.OrderBy( t => t.Name).ToList();
			PartnerCombo.DisplayMemberPath = "Name";
			PartnerCombo.SelectedValuePath = "ID";
		}

		/// <summary>
		/// Index -1, as left when InitComboType clears the items, leaves the partner list
		/// untouched.
		/// </summary>
		private void comboType_SelectionChanged( object sender, SelectionChangedEventArgs e) {
			if ( KindCombo.SelectedIndex == 0) InitCombosAgreement();
			else if ( KindCombo.SelectedIndex == 1) InitCombos();
		}
	}
}
