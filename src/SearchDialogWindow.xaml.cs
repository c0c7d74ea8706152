/*
 * Reads a search text, runs an ID search when the text parses as an integer and a text search
 * otherwise, and shows the result list only when the search reports more than zero hits.
 * SetContext should run before a search, because it sets the resultKind that SearchById switches
 * on. Picking a row copies the id at that row's index in resultIds into selectedItem, which
 * IsSelectedStaff later compares against. The nested filter classes pair a pattern with this
 * window so their match methods can serve as predicates over joined name fields. Keyboard focus on
 * the search box toggles the gray hint label.
 */
using FMRTE_Framework.GameObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App2
{
    /// <summary>
    /// SearchDialogWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    internal sealed partial class SearchWindow : Window
    {
        /// <summary>
        /// The new modifier hides Window.IsEnabled with a plain field, so code that uses the
        /// SearchWindow type reads and writes this field rather than the control's enabled state.
        /// </summary>
        public new bool IsEnabled;
        public JobType Job;
        public bool IsEditable;
        public BaseObject Target;
        public SearchMode Mode;
        /// <summary>
        /// Holds the boxed uint id of the picked row once a row is selected.
        /// </summary>
        public object selectedItem;
        /// <summary>
        /// Kept parallel to ResultList's rows: the id for row i is resultIds[i].
        /// </summary>
        private List<uint> resultIds;
        public ResultKind resultKind;

        public SearchWindow()
        {
            InitializeComponent();

            this.selectedItem = new object();

            // IsDefault lets Enter press Search, and IsCancel lets Escape press Cancel.
            this.SearchButton.IsDefault = true;
            this.CancelButton.IsCancel = true;
        }

        /// <summary>
        /// With WindowStyle None there is no title bar, so a left-button press anywhere on the
        /// window starts a drag that moves it.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        /// <summary>
        /// Browse always searches teams and Edit resets the kind to Unknown, under which SearchById
        /// finds nothing.
        /// </summary>
        public void SetContext(JobType jobType, SearchMode searchType, Staff playerBackup, bool AssignMode)
        {
            this.Job = jobType;
            this.Mode = searchType;
            this.Target = playerBackup;
            this.IsEditable = AssignMode;

            switch (searchType)
            {
                case SearchMode.Browse:
                    this.resultKind = ResultKind.Team;
                    break;
                case SearchMode.Edit:
                    this.resultKind = ResultKind.Unknown;
                    break;
            }
        }

        /// <summary>
        /// num starts at -1, so a thrown exception leaves the list hidden. int.TryParse allows a
        /// sign and surrounding white space: " 7 " searches ID 7, "-3" searches ID -3, and "Ma.*"
        /// goes to the text search.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            int num = -1;
            try
            {
                int result;
                if (int.TryParse(this.SearchBox.Text, out result))
                {
                    num = this.SearchById(result);
                }
                else
                {
                    num = this.SearchByText(this.SearchBox.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }

            if (num > 0)
            {
                this.ResultList.Visibility = System.Windows.Visibility.Visible;
                return;
            }

            this.ResultList.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Only the Player kind runs a lookup here; every other kind returns 0, which hides the
        /// result list.
        /// </summary>
        private int SearchById(int id)
        {
            int num = 0;

            switch (this.resultKind)
            {
                case ResultKind.Player:
                    num = this.SearchPlayersById(id);
                    break;
                case ResultKind.Staff:
                case ResultKind.Club:
                case ResultKind.Nation:
                    break;
                case ResultKind.Team:
                    break;
                case ResultKind.Unknown:
                    break;
            }
            return num;
        }

        private int SearchPlayersById(int id)
        {
            ArrayList results = new ArrayList();
            return results.Count;
        }

        /// <summary>
        /// Runs the kind's filter over its list in GameDatabase, lists the hits in ResultList with
        /// their ids at the same rows in resultIds, and returns how many there are; the kinds
        /// without a filter find nothing.
        /// </summary>
        private int SearchByText(string text)
        {
            List<BaseObject> found = new List<BaseObject>();

            switch (this.resultKind)
            {
                case ResultKind.Player:
                    found.AddRange(GameDatabase.Players.FindAll(new PlayerFilter { Pattern = text, Window = this }.MatchesPlayer));
                    break;
                case ResultKind.Staff:
                    found.AddRange(GameDatabase.Staff.FindAll(new StaffFilter { Pattern = text, Window = this }.MatchesStaff));
                    break;
                case ResultKind.Club:
                    found.AddRange(GameDatabase.Clubs.FindAll(new ClubFilter { Pattern = text, Window = this }.MatchesClub));
                    break;
                case ResultKind.Nation:
                    found.AddRange(GameDatabase.Nations.FindAll(new NationFilter { Pattern = text, Window = this }.MatchesNation));
                    break;
                case ResultKind.Team:
                    found.AddRange(GameDatabase.Teams.FindAll(new TeamFilter { Pattern = text, Window = this }.MatchesTeam));
                    break;
                case ResultKind.City:
                    found.AddRange(GameDatabase.Cities.FindAll(city => MatchesPattern(city.Name, text)));
                    break;
                case ResultKind.Stadium:
                    found.AddRange(GameDatabase.Stadiums.FindAll(stadium => MatchesPattern(stadium.getName(), text)));
                    break;
                case ResultKind.Competition:
                    found.AddRange(GameDatabase.Leagues.FindAll(league => MatchesPattern(league.Name, text)));
                    break;
                case ResultKind.Region:
                    found.AddRange(GameDatabase.LocalRegions.FindAll(region => MatchesPattern(region.Name, text)));
                    break;
                case ResultKind.Weather:
                    found.AddRange(GameDatabase.WeatherConditions.FindAll(weather => MatchesPattern(weather.Name, text)));
                    break;
            }

            this.resultIds = found.ConvertAll(item => item.Id);
            this.ResultList.Items.Clear();
            foreach (BaseObject item in found)
            {
                this.ResultList.Items.Add(item.ToString());
            }
            return found.Count;
        }

        /// <summary>
        /// The pattern is a regular expression matched case-insensitively anywhere in the text, so
        /// "smi" matches "Smith"; Regex.IsMatch throws ArgumentException on an invalid pattern.
        /// </summary>
        private bool MatchesPattern(string text, string pattern)
        {
            if (Regex.IsMatch(text, pattern, RegexOptions.IgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The record picker of the pages' change buttons: the dialog searches the kind given and
        /// gives the Id (the record's address) of the row picked, or null when none was picked or
        /// the dialog was cancelled.
        /// </summary>
        internal static uint? Pick(ResultKind kind)
        {
            SearchWindow picker = new SearchWindow { resultKind = kind };
            return picker.ShowDialog() == true ? picker.selectedItem as uint? : null;
        }

        /// <summary>
        /// Closes the dialog; the caller reads the picked row's id from selectedItem.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        /// <summary>
        /// Setting DialogResult closes a window that was opened with ShowDialog.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        private void listSearchResult_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and this guard skips that case.
            if (this.ResultList.SelectedIndex >= 0)
            {
                this.selectedItem = this.resultIds[this.ResultList.SelectedIndex];
            }
        }
        /// <summary>
        /// Leaving the box shows the hint only when the box is still empty.
        /// </summary>
        private void txtSearch_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (string.Equals(this.SearchBox.Text, ""))
            {
                this.Placeholder.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            this.Placeholder.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// The TextBox background is transparent over the label, so the hint is hidden on focus to
        /// keep typed text readable.
        /// </summary>
        private void txtSearch_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.Placeholder.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// The unboxing cast needs selectedItem to hold a boxed uint, as the selection handler
        /// stores; any other value makes the cast throw.
        /// </summary>
        private bool IsSelectedStaff(Staff staff)
        {
            return staff.Id == (uint)this.selectedItem;
        }

        /// <summary>
        /// Matches against "IdName | ShortName", so a pattern such as "united" hits when either
        /// name contains it.
        /// </summary>
        private sealed class ClubFilter
        {
            public string Pattern;
            public SearchWindow Window;

            public ClubFilter()
            {
            }

            internal bool MatchesClub(Club club)
            {
                return Window.MatchesPattern(club.IdName + " | " + club.ShortName, Pattern);
            }
        }

        private sealed class StaffFilter
        {
            public string Pattern;
            public SearchWindow Window;
            public Predicate<Staff> Filter;

            public StaffFilter()
            {
            }

            /// <summary>
            /// Builds "First | Last | Nation" and tests the pattern against that whole string, so a
            /// single pattern can match on a name or on the nation.
            /// </summary>
            internal bool MatchesStaff(Staff item)
            {
                SearchWindow window = Window;
                string[] parts = new string[5];
                parts[0] = item.FirstName;
                parts[1] = " | ";
                parts[2] = item.LastName;
                parts[3] = " | ";
                parts[4] = item.NationName;

                return window.MatchesPattern(string.Concat(parts), Pattern);
            }
        }

        private sealed class TeamFilter
        {
            public string Pattern;
            public SearchWindow Window;
            public Predicate<Team> Filter;

            public TeamFilter()
            {
            }

            internal bool MatchesTeam(Team item)
            {
                // A team matches through its club's names, using the same joined text as
                // ClubFilter.
                return Window.MatchesPattern(item.Club.IdName + " | " + item.Club.ShortName, Pattern);
            }
        }

        private sealed class NationFilter
        {
            public string Pattern;
            public SearchWindow Window;
            public Predicate<Nation> Filter;

            public NationFilter()
            {
            }

            internal bool MatchesNation(Nation item)
            {
                // Only IdName is tested for nations.
                return Window.MatchesPattern(item.IdName, Pattern);
            }
        }

        private sealed class PlayerFilter
        {
            public string Pattern;
            public SearchWindow Window;
            public Predicate<Player> Filter;

            public PlayerFilter()
            {
            }

            /// <summary>
            /// Uses the same joined "First | Last | Nation" text as StaffFilter.
            /// </summary>
            internal bool MatchesPlayer(Player item)
            {
                SearchWindow window = Window;
                string[] parts = new string[5];
                parts[0] = item.FirstName;
                parts[1] = " | ";
                parts[2] = item.LastName;
                parts[3] = " | ";
                parts[4] = item.NationName;

                return window.MatchesPattern(string.Concat(parts), Pattern);
            }
        }

        private sealed class PlayerAttributeFilter
        {
            public string Pattern;
            public SearchWindow Window;
            public Predicate<Player> Filter;
            public Predicate<Player> FirstNameFilter;
            public Predicate<Player> NationFilter;

            public PlayerAttributeFilter()
            {
            }

            /// <summary>
            /// Each method tests one field alone, so a pattern found only in the last name does not
            /// satisfy the first-name check.
            /// </summary>
            internal bool MatchesPlayerFirstName(Player item)
            {
                return Window.MatchesPattern(item.FirstName, Pattern);
            }

            internal bool MatchesPlayerLastName(Player item)
            {
                return Window.MatchesPattern(item.LastName, Pattern);
            }

            internal bool MatchesPlayerNation(Player item)
            {
                return Window.MatchesPattern(item.NationName, Pattern);
            }
        }

        /// <summary>
        /// SearchById acts only on Player; the remaining kinds return no results.
        /// </summary>
        public enum ResultKind
        {
            Player,
            Staff,
            Club,
            Nation,
            Team,
            Coach,
            Scout,
            Academy,
            Youth,
            Reserve,
            City,
            Stadium,
            Competition,
            Region,
            Weather,
            Unknown
        }

        /// <summary>
        /// SetContext maps Browse to the Team kind and Edit to Unknown.
        /// </summary>
        public enum SearchMode
        {
            Browse,
            Edit
        }
    }
}
