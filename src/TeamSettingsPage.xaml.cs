/*
 * Fills two combo boxes and handles the page's events for the club in SelectedClub, which
 * OnLoaded resets to NoClub.Item and load takes from the pointer. FillTeamCmb lists that
 * club's teams as Team/label pairs and selects the first one, and that selection runs FillPage through
 * cmbSelectedTeam_SelectionChanged. FillClubTypes offers three ClubStatus values in the same way,
 * and the favourites toggle adds or removes the club by its id.
 */
using FMRTE_Framework.GameObjects;
using FMRTE_Core.Managers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace App2
{
    internal sealed partial class TeamSettingsPage : PageBase
    {

        private Club SelectedClub;

        /// <summary>
        /// Starts as TeamSlot.CurrentTeam and is read from it again on every FillTeamCmb call, not
        /// taken from the combo selection.
        /// </summary>
        private Team selectedTeam = TeamSlot.CurrentTeam;

        public TeamSettingsPage()
        {
            InitializeComponent();
        }

        internal override int TrackingId
        {
            get { return IntConstants.Get(88432); }
        }

        private void RefreshPage()
        {
            try
            {
            }
            catch (Exception ex)
            {
                // The report goes through the application dispatcher, so the message box and the
                // log run on the UI thread; MessageBox.Show blocks, so the error is logged only
                // after the box is closed.
                Application.Current.Dispatcher.BeginInvoke((DispatcherPriority)IntConstants.Get(88532), (DispatcherOperationCallback)delegate
                {
                    MessageBox.Show(StringTable.Get(144509), StringTable.Get(4003), (MessageBoxButton)IntConstants.Get(118723), (MessageBoxImage)IntConstants.Get(118727));
                    MainWindow4.LogError(ex, StringTable.Get(157240));
                    return ObjectHolder.Value;
                }, ObjectHolder.Value);
            }

        }

        private void FillTeamCmb()
        {
            // Clearing first stops repeated calls from listing teams twice; a null or empty array
            // leaves the box empty with nothing selected.
            teamComboBox.Items.Clear();


            Team[] teams = TeamsOfClubOrNation.GetTeams(SelectedClub);

            selectedTeam = TeamSlot.CurrentTeam;
            if (teams != null && teams.Length > 0)
            {
                foreach (Team _team in teams)
                {
                    var label = "";

                    sbyte level = TeamLevelReader.GetLevel(_team);
                    string str = "";

                    // The level sits between two table strings before normalizing, and one
                    // particular result is replaced by a different table string.
                    if ((str = TextFormatter.Normalize(StringTable.Get(23078) + level + StringTable.Get(6299), IntConstants.Get(88664) != 0)) == StringTable.Get(23139))
                        str = TextFormatter.Normalize(StringTable.Get(23142));

                    // If the text normalizes to nothing, the label is the club's short name alone,
                    // so the team is still listed.
                    if (str.Length > 0)
                    {
                        label = ClubShortNameReader.GetShortName(SelectedClub) + StringTable.Get(20077) + str;
                    }
                    else
                        label = ClubShortNameReader.GetShortName(SelectedClub);
                    teamComboBox.Items.Add(new KeyValuePair<Team, string>(_team, label));
                }

                teamComboBox.DisplayMemberPath = "Value";

                // The label is shown, and SelectedValue gives the Team.
                teamComboBox.SelectedValuePath = "Key";


                // Going from no selection to index 0 raises SelectionChanged, which runs FillPage
                // for the first team.
                teamComboBox.SelectedIndex = 0;
            }
        }

        private void FillClubTypes()
        {
            clubStatusCombo.Items.Clear();

            clubStatusCombo.Items.Add(new KeyValuePair<ClubStatus, string>(ClubStatus.CLUB_STATUS_YOUTH, TextFormatter.Normalize(StringTable.Get(123978))));
            clubStatusCombo.Items.Add(new KeyValuePair<ClubStatus, string>(ClubStatus.CLUB_STATUS_UNIVERSITY, TextFormatter.Normalize(StringTable.Get(124059))));
            clubStatusCombo.Items.Add(new KeyValuePair<ClubStatus, string>(ClubStatus.CLUB_STATUS_SEMIPRO, TextFormatter.Normalize(StringTable.Get(124146))));

            clubStatusCombo.DisplayMemberPath = "Value";
            clubStatusCombo.SelectedValuePath = "Key";

        }

        public override void InitializeData()
        {
            SelectedClub = NoClub.Item;
            base.InitializeData();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void cmbSelectedTeam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            FillPage();
        }

        /// <summary>
        /// Fills both combo boxes for the club at ptr when the page is shown; selecting the first
        /// team fills the page.
        /// </summary>
        public override void load(uint ptr)
        {
            SelectedClub = new Club(ptr);
            FillClubTypes();
            FillTeamCmb();
        }

        /// <summary>
        /// Shows the selected team's stadium and first competition on their link buttons.
        /// </summary>
        private void FillPage()
        {
            if (teamComboBox.SelectedValue is Team team)
            {
                selectedTeam = team;
                stadiumNameButton.Content = team.Stadium?.getName();
                stadiumNameButton.Tag = team.Stadium;
                leagueButton.Content = team.Leagues.Length > 0 ? team.Leagues[0].Name : "";
                leagueButton.Tag = team.Leagues.Length > 0 ? team.Leagues[0] : null;
            }
        }

        // The link buttons open the linked record (kept in Tag); the change button picks another
        // stadium for the selected team.
        private void clkLbl_StadiumName_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(stadiumNameButton.Tag);
        private void btnChangeStadium_Click(object sender, RoutedEventArgs e)
        {
            uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Stadium);
            if (picked == null || selectedTeam == null) return;
            selectedTeam.Stadium = new Stadium(picked.Value);
            FillPage();
        }
        private void clkLbl_Opponent_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(opponentButton.Tag);
        private void clkLbl_League_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(leagueButton.Tag);

        private void btnFavorites_Changed(object sender, RoutedEventArgs e)
        {
            FavoritesManager favorites = FavoritesManagerAccess.GetFavoritesManager();
            // Checked and Unchecked both call this handler, so the toggle's new state chooses
            // between adding and removing; adding also stores the club's short name, while
            // removing needs only the id and the same table string.
            if (favoritesToggle.IsChecked.Value)
            {
                FavoriteAdder.AddFavorite(favorites, RecordIdAndUriEscaper.GetId(SelectedClub), StringTable.Get(3629), ClubShortNameReader.GetShortName(SelectedClub));
            }
            else
            {
                SingletonThirtyTwo.RemoveFavorite(favorites, RecordIdAndUriEscaper.GetId(SelectedClub), StringTable.Get(3629));
            }


        }
    }
}
