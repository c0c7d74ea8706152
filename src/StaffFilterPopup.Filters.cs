/*
 * The filter pop-up's searches and the rules its filter chains test. Each rule holds one rating of
 * a staff member or player against the current pair's bounds through the pop-up's IsInRange; the
 * staff rules take the staff rating groups in the order the staff page shows them (mental,
 * coaching, chairman, roles, non-tactical, tactical, then personality, whose last three are
 * StaffFilterPopup.PersonalityRules.cs's), the player rules the player's groups in the player page's order
 * (technical, mental, physical, goalkeeping, hidden, personality). A search gathers the game
 * database's records, keeps those its tab's checks pass and shows them in the pop-up's result list.
 * The select buttons look up the league, team or club named in the box beside them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI;

namespace App2
{
    internal sealed partial class StaffFilterPopup : PopupWindow
    {
        /// <summary>
        /// Whether the value lies between the two bounds, both included.
        /// </summary>
        internal bool IsInRange(int value, int lowerBound, int maxLevel) => value >= lowerBound && value <= maxLevel;

        private sealed partial class StaffFilter
        {
            /// <summary>
            /// The pop-up whose IsInRange each rule below calls. Every rule reads this field when
            /// it runs, so it has to hold a pop-up before any rule is tested; a rule run with it
            /// empty throws NullReferenceException.
            /// </summary>
            internal StaffFilterPopup Owner;
            /// <summary>
            /// The smallest rating a staff rule lets through; a rating equal to it still passes,
            /// because IsInRange includes both ends.
            /// </summary>
            internal int LowerBound;
            /// <summary>
            /// The largest rating a staff rule lets through. With bounds 10 and 15, a rating of 15
            /// passes and 16 fails. If LowerBound is above MaxLevel, no rating can meet both tests,
            /// so every rule in this class returns false.
            /// </summary>
            internal int MaxLevel;

            /// <summary>
            /// The mental group comes first. Each rule reads one rating through the staff member's
            /// attribute group and passes the result of IsInRange straight back. No rule keeps
            /// state between calls, so a rule can be run on any number of staff in any order.
            /// </summary>
            internal bool StaffMatchesRule01(Staff staff) => Owner.IsInRange(staff.MentalAttributes.Adaptability, LowerBound, MaxLevel);
            internal bool StaffMatchesRule02(Staff staff) => Owner.IsInRange(staff.MentalAttributes.Determination, LowerBound, MaxLevel);
            internal bool StaffMatchesRule03(Staff staff) => Owner.IsInRange(staff.MentalAttributes.LevelOfDiscipline, LowerBound, MaxLevel);
            internal bool IsStaffAccepted01(Staff staff) => Owner.IsInRange(staff.MentalAttributes.ManManagement, LowerBound, MaxLevel);
            internal bool IsStaffAccepted02(Staff staff) => Owner.IsInRange(staff.MentalAttributes.Motivating, LowerBound, MaxLevel);
            internal bool IsStaffAccepted03(Staff staff) => Owner.IsInRange(staff.MentalAttributes.JudgingPlayerAbility, LowerBound, MaxLevel);
            internal bool IsStaffAccepted04(Staff staff) => Owner.IsInRange(staff.MentalAttributes.JudgingPlayerPotential, LowerBound, MaxLevel);
            /// <summary>
            /// The coaching group starts here. Its Attacking and Defending are separate ratings
            /// from the roles and tactical groups' fields of the same names below; each rule reads
            /// only its own group.
            /// </summary>
            internal bool IsStaffAccepted05(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.Attacking, LowerBound, MaxLevel);
            internal bool IsStaffAccepted06(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.Defending, LowerBound, MaxLevel);
            internal bool IsStaffAccepted07(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.Fitness, LowerBound, MaxLevel);
            internal bool IsStaffAccepted08(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.GoalkeepingDistribution, LowerBound, MaxLevel);
            internal bool IsStaffAccepted09(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.GoalkeepingHandling, LowerBound, MaxLevel);
            internal bool IsStaffAccepted10(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.GoalkeepingShotStopping, LowerBound, MaxLevel);
            internal bool IsStaffAccepted11(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.Mental, LowerBound, MaxLevel);
            internal bool IsStaffAccepted12(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.Tactical, LowerBound, MaxLevel);
            internal bool IsStaffAccepted13(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.Technical, LowerBound, MaxLevel);
            internal bool IsStaffAccepted14(Staff staff) => Owner.IsInRange(staff.CoachingAttributes.WorkingWithYoungsters, LowerBound, MaxLevel);
            /// <summary>
            /// The chairman group: four ratings, tested the same way against the shared bounds.
            /// </summary>
            internal bool IsStaffAccepted15(Staff staff) => Owner.IsInRange(staff.ChairmanAttributes.Business, LowerBound, MaxLevel);
            internal bool IsStaffAccepted16(Staff staff) => Owner.IsInRange(staff.ChairmanAttributes.Interference, LowerBound, MaxLevel);
            internal bool IsStaffAccepted17(Staff staff) => Owner.IsInRange(staff.ChairmanAttributes.Patience, LowerBound, MaxLevel);
            internal bool IsStaffAccepted18(Staff staff) => Owner.IsInRange(staff.ChairmanAttributes.Resources, LowerBound, MaxLevel);
            /// <summary>
            /// The roles group. Strength here is read from RolesAttributes, not from any physical
            /// group.
            /// </summary>
            internal bool IsStaffAccepted19(Staff staff) => Owner.IsInRange(staff.RolesAttributes.Strength, LowerBound, MaxLevel);
            internal bool IsStaffAccepted20(Staff staff) => Owner.IsInRange(staff.RolesAttributes.Aerobic, LowerBound, MaxLevel);
            internal bool IsStaffAccepted21(Staff staff) => Owner.IsInRange(staff.RolesAttributes.Goalkeeping, LowerBound, MaxLevel);
            internal bool IsStaffAccepted22(Staff staff) => Owner.IsInRange(staff.RolesAttributes.Tactics, LowerBound, MaxLevel);
            internal bool IsStaffAccepted23(Staff staff) => Owner.IsInRange(staff.RolesAttributes.BallControl, LowerBound, MaxLevel);
            internal bool IsStaffAccepted24(Staff staff) => Owner.IsInRange(staff.RolesAttributes.Defending, LowerBound, MaxLevel);
            internal bool IsStaffAccepted25(Staff staff) => Owner.IsInRange(staff.RolesAttributes.Attacking, LowerBound, MaxLevel);
            /// <summary>
            /// The non-tactical group: four ratings.
            /// </summary>
            internal bool IsStaffAccepted26(Staff staff) => Owner.IsInRange(staff.NonTacticalAttributes.BuyingPlayers, LowerBound, MaxLevel);
            internal bool IsStaffAccepted27(Staff staff) => Owner.IsInRange(staff.NonTacticalAttributes.HardnessOfTraining, LowerBound, MaxLevel);
            internal bool IsStaffAccepted28(Staff staff) => Owner.IsInRange(staff.NonTacticalAttributes.MindGames, LowerBound, MaxLevel);
            internal bool IsStaffAccepted29(Staff staff) => Owner.IsInRange(staff.NonTacticalAttributes.SquadRotation, LowerBound, MaxLevel);
            /// <summary>
            /// The tactical group, read from CoachTacticalAttributes. It is the longest group, with
            /// fourteen rules, IsStaffAccepted30 to IsStaffAccepted43.
            /// </summary>
            internal bool IsStaffAccepted30(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Attacking, LowerBound, MaxLevel);
            internal bool IsStaffAccepted31(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Depth, LowerBound, MaxLevel);
            internal bool IsStaffAccepted32(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Directness, LowerBound, MaxLevel);
            internal bool IsStaffAccepted33(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Flamboyance, LowerBound, MaxLevel);
            internal bool IsStaffAccepted34(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Flexibility, LowerBound, MaxLevel);
            internal bool IsStaffAccepted35(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.FreeRoles, LowerBound, MaxLevel);
            internal bool IsStaffAccepted36(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Marking, LowerBound, MaxLevel);
            internal bool IsStaffAccepted37(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Offside, LowerBound, MaxLevel);
            internal bool IsStaffAccepted38(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Pressing, LowerBound, MaxLevel);
            internal bool IsStaffAccepted39(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.SittingBack, LowerBound, MaxLevel);
            internal bool IsStaffAccepted40(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Tempo, LowerBound, MaxLevel);
            internal bool IsStaffAccepted41(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.UseOfPlaymaker, LowerBound, MaxLevel);
            internal bool IsStaffAccepted42(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.UseOfSubstitutes, LowerBound, MaxLevel);
            internal bool IsStaffAccepted43(Staff staff) => Owner.IsInRange(staff.CoachTacticalAttributes.Width, LowerBound, MaxLevel);
            /// <summary>
            /// The personality group. Adaptability here is PersonalityAttributes.Adaptability, a
            /// different rating from the MentalAttributes.Adaptability that StaffMatchesRule01
            /// tests.
            /// </summary>
            internal bool IsStaffAccepted44(Staff staff) => Owner.IsInRange(staff.PersonalityAttributes.Adaptability, LowerBound, MaxLevel);
            internal bool IsStaffAccepted45(Staff staff) => Owner.IsInRange(staff.PersonalityAttributes.Ambition, LowerBound, MaxLevel);
            internal bool IsStaffAccepted46(Staff staff) => Owner.IsInRange(staff.PersonalityAttributes.Loyalty, LowerBound, MaxLevel);
            internal bool IsStaffAccepted47(Staff staff) => Owner.IsInRange(staff.PersonalityAttributes.Pressure, LowerBound, MaxLevel);
            internal bool IsStaffAccepted48(Staff staff) => Owner.IsInRange(staff.PersonalityAttributes.Professional, LowerBound, MaxLevel);
        }

        /// <summary>
        /// The player counterpart of StaffFilter. It has the same three fields, except that the
        /// lower bound is named MinLevel, and every rule is a single IsInRange call on one player
        /// rating.
        /// </summary>
        private sealed class FilterContext
        {
            /// <summary>
            /// Like StaffFilter's Owner, this must be set before a rule runs, because each rule
            /// calls IsInRange through it.
            /// </summary>
            internal StaffFilterPopup Owner;
            /// <summary>
            /// The inclusive lower bound. With MinLevel 12 and MaxLevel 20, a rating of 12 or 20
            /// passes and 11 fails; a MinLevel above MaxLevel lets no player through.
            /// </summary>
            internal int MinLevel;
            internal int MaxLevel;

            /// <summary>
            /// The technical group, in the player page's order, runs from Corners to Technique.
            /// </summary>
            internal bool PlayerMatchesRuleA01(Player player) => Owner.IsInRange(player.TechnicalAttributes.Corners, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA02(Player player) => Owner.IsInRange(player.TechnicalAttributes.Crossing, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA03(Player player) => Owner.IsInRange(player.TechnicalAttributes.Dribbling, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA04(Player player) => Owner.IsInRange(player.TechnicalAttributes.Finishing, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA05(Player player) => Owner.IsInRange(player.TechnicalAttributes.FirstTouch, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA06(Player player) => Owner.IsInRange(player.TechnicalAttributes.Freekicks, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA07(Player player) => Owner.IsInRange(player.TechnicalAttributes.Heading, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA08(Player player) => Owner.IsInRange(player.TechnicalAttributes.LongShots, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA09(Player player) => Owner.IsInRange(player.TechnicalAttributes.LongThrows, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA10(Player player) => Owner.IsInRange(player.TechnicalAttributes.Marking, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA11(Player player) => Owner.IsInRange(player.TechnicalAttributes.Passing, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA12(Player player) => Owner.IsInRange(player.TechnicalAttributes.PenaltyTaking, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA13(Player player) => Owner.IsInRange(player.TechnicalAttributes.Tackling, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA14(Player player) => Owner.IsInRange(player.TechnicalAttributes.Technique, MinLevel, MaxLevel);
            /// <summary>
            /// The mental group begins here. The rule names move from the A series to plain numbers
            /// partway through it, at Concentration; the order still follows the rating groups, not
            /// the names.
            /// </summary>
            internal bool PlayerMatchesRuleA15(Player player) => Owner.IsInRange(player.MentalAttributes.Aggression, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA16(Player player) => Owner.IsInRange(player.MentalAttributes.Anticipation, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA17(Player player) => Owner.IsInRange(player.MentalAttributes.Bravery, MinLevel, MaxLevel);
            internal bool PlayerMatchesRuleA18(Player player) => Owner.IsInRange(player.MentalAttributes.Composure, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule01(Player player) => Owner.IsInRange(player.MentalAttributes.Concentration, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule02(Player player) => Owner.IsInRange(player.MentalAttributes.Vision, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule03(Player player) => Owner.IsInRange(player.MentalAttributes.Decisions, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule04(Player player) => Owner.IsInRange(player.MentalAttributes.Determination, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule05(Player player) => Owner.IsInRange(player.MentalAttributes.Flair, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule06(Player player) => Owner.IsInRange(player.MentalAttributes.Leadership, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule07(Player player) => Owner.IsInRange(player.MentalAttributes.OffTheBall, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule08(Player player) => Owner.IsInRange(player.MentalAttributes.Positioning, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule09(Player player) => Owner.IsInRange(player.MentalAttributes.Teamwork, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule10(Player player) => Owner.IsInRange(player.MentalAttributes.Workrate, MinLevel, MaxLevel);
            /// <summary>
            /// The physical group. LeftFoot and RightFoot are tested as ratings against the same
            /// bounds as every other rule.
            /// </summary>
            internal bool PlayerMatchesRule11(Player player) => Owner.IsInRange(player.PhysicalAttributes.Acceleration, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule12(Player player) => Owner.IsInRange(player.PhysicalAttributes.Agility, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule13(Player player) => Owner.IsInRange(player.PhysicalAttributes.Balance, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule14(Player player) => Owner.IsInRange(player.PhysicalAttributes.Jumping, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule15(Player player) => Owner.IsInRange(player.PhysicalAttributes.LeftFoot, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule16(Player player) => Owner.IsInRange(player.PhysicalAttributes.NaturalFitness, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule17(Player player) => Owner.IsInRange(player.PhysicalAttributes.Pace, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule18(Player player) => Owner.IsInRange(player.PhysicalAttributes.RightFoot, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule19(Player player) => Owner.IsInRange(player.PhysicalAttributes.Stamina, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule20(Player player) => Owner.IsInRange(player.PhysicalAttributes.Strength, MinLevel, MaxLevel);
            /// <summary>
            /// The goalkeeping group, read from GoalKeeperAttributes. Outfield players are tested
            /// on these ratings the same way as keepers.
            /// </summary>
            internal bool PlayerMatchesRule21(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.AerialAbility, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule22(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.CommandOfArea, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule23(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.Communication, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule24(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.Eccentricity, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule25(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.Handling, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule26(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.Kicking, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule27(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.OneOnOnes, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule28(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.Reflexes, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule29(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.RushingOut, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule30(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.TendencyToPunch, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule31(Player player) => Owner.IsInRange(player.GoalKeeperAttributes.Throwing, MinLevel, MaxLevel);
            /// <summary>
            /// The hidden group: five ratings.
            /// </summary>
            internal bool PlayerMatchesRule32(Player player) => Owner.IsInRange(player.HiddenAttributes.Consistency, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule33(Player player) => Owner.IsInRange(player.HiddenAttributes.Dirtiness, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule34(Player player) => Owner.IsInRange(player.HiddenAttributes.ImportantMatches, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule35(Player player) => Owner.IsInRange(player.HiddenAttributes.InjuryProness, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule36(Player player) => Owner.IsInRange(player.HiddenAttributes.Versatility, MinLevel, MaxLevel);
            /// <summary>
            /// The personality group, which has eight ratings for players against five in the staff
            /// class.
            /// </summary>
            internal bool PlayerMatchesRule37(Player player) => Owner.IsInRange(player.PersonalityAttributes.Adaptability, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule38(Player player) => Owner.IsInRange(player.PersonalityAttributes.Ambition, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule39(Player player) => Owner.IsInRange(player.PersonalityAttributes.Loyalty, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule40(Player player) => Owner.IsInRange(player.PersonalityAttributes.Pressure, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule41(Player player) => Owner.IsInRange(player.PersonalityAttributes.Professional, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule42(Player player) => Owner.IsInRange(player.PersonalityAttributes.Sportsmanship, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule43(Player player) => Owner.IsInRange(player.PersonalityAttributes.Temperament, MinLevel, MaxLevel);
            internal bool PlayerMatchesRule44(Player player) => Owner.IsInRange(player.PersonalityAttributes.Controversy, MinLevel, MaxLevel);
        }

        /// <summary>
        /// The staff tab's search: the staff whose names match, within every band, at the chosen
        /// team when one is chosen, then through the min/max rule chain.
        /// </summary>
        private void GetStaffData()
        {
            // Starts from the staff members whose names pass MatchesSearchText. Each later step
            // narrows this list, so a name that does not match can never come back in. An empty
            // list stays empty through every step and ends up as an empty result.
            List<Staff> staff = GameDatabase.Staff.FindAll(MatchesSearchText);
            // The eighteen band checks. A staff member must pass all of them; since each check
            // only keeps or drops an entry, their order changes the work done but not the result.
            System.Predicate<Staff>[] bands = { IsWithinAgeBand, IsWithinSalaryBand, IsWithinRatingBand, IsWithinTenureBand, IsWithinLevelBand, IsWithinShiftBand, IsWithinExperienceBand, IsWithinWorkloadBand, IsWithinGapBand, IsWithinPerformanceBand, IsWithinWageBand, IsWithinHoursBand, IsWithinRiskBand, IsWithinScoreBand, IsWithinWeightBand, IsWithinDepthBand, IsWithinDistanceBand, IsWithinCostBand };
            // Each pass builds a new list with FindAll, keeping only the entries the band accepts,
            // in their original order.
            foreach (System.Predicate<Staff> band in bands)
                staff = staff.FindAll(band);
            // A titleTextId of 0 means no team has been chosen, so the team check is skipped.
            // SelectTeam sets the value when a team is found.
            if (titleTextId != 0)
                staff = staff.FindAll(IsActiveAndQualified);
            // FilterStaff takes the list by reference, so it may hand back a different list. The
            // DataContext set below uses whatever list it leaves.
            FilterStaff(ref staff);
            // The result list binds to the pop-up's DataContext, so assigning the new list
            // replaces the shown results.
            DataContext = staff;
        }

        /// <summary>
        /// The player tab's search: the eligible players whose names match, within every band,
        /// then through the min/max rule chain.
        /// </summary>
        private void GetPlayerData()
        {
            // The same pattern as the staff search: the name match first, then each band narrows
            // the list.
            List<Player> players = GameDatabase.Players.FindAll(MatchesPlayerSearchText);
            // IsPlayerActive goes first, so the other five bands only see players that pass it.
            System.Predicate<Player>[] bands = { IsPlayerActive, IsPlayerWithinAgeBand, IsPlayerWithinRatingBand, IsPlayerWithinScoreBand, IsPlayerWithinLevelBand, IsPlayerWithinTenureBand };
            foreach (System.Predicate<Player> band in bands)
                players = players.FindAll(band);
            // As with FilterStaff, the min/max chain may swap the list itself before it is shown.
            FilterPlayers(ref players);
            // Assigning the list shows it in the pop-up's result list.
            DataContext = players;
        }

        /// <summary>
        /// The third tab's search: the league chosen with the division button.
        /// </summary>
        private void GetNationData()
        {
            // The leagues that IsInLeague accepts become the result; when none match, the shown
            // list is empty rather than null.
            DataContext = GameDatabase.Leagues.FindAll(IsInLeague);
        }

        /// <summary>
        /// The player-preferred-moves list starts empty: no list of moves is read from the game.
        /// </summary>
        private void PopulateFilterLists()
        {
            // Only clearing takes place, so any entries from an earlier opening are dropped and
            // the list is left empty.
            PlayerList.Items.Clear();
        }

        /// <summary>
        /// Shows the current tab again and lets the save button act only when the pop-up may
        /// change things.
        /// </summary>
        private void RefreshControlStates()
        {
            // The current tab is applied again through SetActiveTab.
            SetActiveTab(CurrentTab);
            // When isReadOnly is set, the save button stays disabled, so btnSaveFilter_Click
            // cannot run from it.
            saveFilterButton.IsEnabled = !isReadOnly;
        }

        /// <summary>
        /// Saving applies the filter of the selected tab and puts the pop-up away.
        /// </summary>
        private void btnSaveFilter_Click(object sender, RoutedEventArgs e)
        {
            // The search runs first, so the results are already in the DataContext before the
            // pop-up is put away; the same sender and event arguments are handed on unchanged.
            btnSearch_Click(sender, e);
            // The pop-up is hidden only after the search has finished.
            WindowHider.CloseThisWindow(this);
        }

        /// <summary>
        /// The three division buttons share SelectLeague and differ only in the box they read. All
        /// of them write the same headerTextId, so whichever button found a league last decides the
        /// league check.
        /// </summary>
        private void btnSelectPlayerDivision(object sender, RoutedEventArgs e) => SelectLeague(textBox33);

        private void btnSelectStaffDivision(object sender, RoutedEventArgs e) => SelectLeague(textBox376);

        private void btnSelectClubDivision(object sender, RoutedEventArgs e) => SelectLeague(textBox653);

        /// <summary>
        /// Both team buttons share SelectTeam and write the same titleTextId, so the last team
        /// found applies to the staff search.
        /// </summary>
        private void btnPlayerSelectTeam_Click(object sender, RoutedEventArgs e) => SelectTeam(textBox134);

        private void btnStaffSelectTeam_Click(object sender, RoutedEventArgs e) => SelectTeam(textBox409);

        /// <summary>
        /// The club named in the box beside the button becomes the pop-up's club.
        /// </summary>
        private void btnPlayerTrainedAtClub_Click(object sender, RoutedEventArgs e)
        {
            // The name must equal the box's text exactly, because string == compares ordinally and
            // is case-sensitive. When several clubs share the name, Find returns the first one in
            // list order.
            Club found = GameDatabase.Clubs.Find(c => c.Name == textBox74.Text);
            // When no club matches, club keeps its previous value rather than being cleared.
            if (found != null) club = found;
        }

        // The league named in the box becomes the one the league check compares with.
        private void SelectLeague(TextBox box)
        {
            // The first league whose name equals the box's text exactly, in list order.
            League found = GameDatabase.Leagues.Find(l => l.Name == box.Text);
            // When the name is not found, headerTextId is left as it was, so an earlier choice
            // still applies.
            if (found != null) headerTextId = found.Id;
        }

        // The first team of the club named in the box becomes the one the staff check compares with.
        private void SelectTeam(TextBox box)
        {
            // The match is made on the team's club name, so a club with several teams yields the
            // first team in GameDatabase.Teams order.
            Team found = GameDatabase.Teams.Find(t => t.Club.Name == box.Text);
            // An unknown name leaves titleTextId unchanged; while it is still 0, GetStaffData
            // skips the team check.
            if (found != null) titleTextId = found.Id;
        }

        /// <summary>
        /// A currency box keeps its number without separators and symbols.
        /// </summary>
        private void textBoxCurrencyValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The handler is attached only to text boxes; any other sender makes this cast throw
            // InvalidCastException.
            TextBox box = (TextBox)sender;
            // The stripped form of what is typed, produced by StripCurrencyText.
            string plain = ListViewHelpers.StripCurrencyText(box.Text);
            // The text is written back only when stripping changed it. The write raises
            // TextChanged again, and that second call finds the text already equal to its stripped
            // form, which ends the loop.
            if (plain != box.Text) box.Text = plain;
        }
    }
}
