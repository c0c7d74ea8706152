/*
 * Shows one club's player clauses: Load resolves the club from a pointer, refills the
 * appearance-type choices, then binds the club's clause list to the list view. Selecting index 0
 * raises SelectionChanged, so the first clause's index reaches parseDetail without a click. The
 * detail group boxes share one grid cell and start hidden.
 */
using FMRTE_Framework.DBEF;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace App2
{
    /// <summary>
    /// Interaction logic for ContractMasterWindow.xaml
    /// </summary>
    internal sealed partial class ClubEditor : PageBase
    {
        /// <summary>
        /// Set by Load from the pointer and used to look up its clauses.
        /// </summary>
        Club club;
        /// <summary>
        /// This list is bound as the list view's ItemsSource, so a selected index is also an index
        /// into it.
        /// </summary>
        List<PlayerClause> clauses;
        public ClubEditor()
        {
            InitializeComponent();
            // Hidden, unlike Collapsed, keeps the boxes' layout space while showing nothing.
            this.appearanceGroupBox.Visibility = System.Windows.Visibility.Hidden;
            this.clauseGroupBox.Visibility = System.Windows.Visibility.Hidden;
            this.clubInfoGroupBox.Visibility = System.Windows.Visibility.Hidden;
        }

        internal override int TrackId
        {
            get { return IntConstants.Get(86464); }
        }

        public override void Load(uint ptr)
        {
            club = ClubDB.GetObjectByRefType(ptr);
            loadAfilliateClubs();
            clauses = PlayerClauseDB.GetPlayerClauseListByReferenceType(club);
            try
            {
                // On a null or empty list the view keeps whatever source it had before.
                if (clauses != null && clauses.Count > 0)
                {
                    this.clubsListView.ItemsSource = clauses;
                    // This selection raises listAffClubs_SelectionChanged, which passes index 0
                    // on.
                    this.clubsListView.SelectedIndex = 0;
                }
               
                
            }
            catch (Exception)
            {
                
               
            }
        }

        private void loadAfilliateClubs()
        {
            
            // Clearing first keeps repeated Load calls from stacking duplicate entries.
            this.appearanceTypeComboBox.Items.Clear();
            this.appearanceTypeComboBox.Items.Add(new KeyValuePair<AppearenceType, string>(AppearenceType.PlayerRenewal, TextFormatter.Normalize("contract_renew")));
            this.appearanceTypeComboBox.Items.Add(new KeyValuePair<AppearenceType, string>(AppearenceType.PlayerChairmanFirstMeeting, TextFormatter.Normalize("conversation_with_chairman")));
            this.appearanceTypeComboBox.Items.Add(new KeyValuePair<AppearenceType, string>(AppearenceType.PlayerManagerTrainingSession, TextFormatter.Normalize("conversation_with_manager")));
            this.appearanceTypeComboBox.Items.Add(new KeyValuePair<AppearenceType, string>(AppearenceType.StrikerScoreInGame, TextFormatter.Normalize("strikerScoreInGame")));
            this.appearanceTypeComboBox.Items.Add(new KeyValuePair<AppearenceType, string>(AppearenceType.GKConcedesInBigMatch, TextFormatter.Normalize("gkConcedesInBigMatch")));
            // The combo shows each pair's text, while SelectedValue yields its AppearenceType key.
            this.appearanceTypeComboBox.DisplayMemberPath = "Value";
            this.appearanceTypeComboBox.SelectedValuePath = "Key";
        }

        private void listAffClubs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index -1 means nothing is selected, so there is no index to pass on.
            if (clubsListView.SelectedIndex != -1)
            {
                parseDetail(clubsListView.SelectedIndex);
            }
        }

        private void cmbAppType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    } 
}
