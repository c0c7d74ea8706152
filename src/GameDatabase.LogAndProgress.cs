/*
 * Keeps the game data in static lists that every GameDatabase instance shares, so whatever code
 * fills them is visible to all readers without passing an instance around. ToString reads each
 * list's Count at call time, so it can run before, during or after loading. The IProgressReporter
 * state is held in plain auto-properties. The explicit interface Cancel and Reset calls are routed
 * to the public Reset and Refresh methods. The progress events are declared here for subscribers
 * to attach to.
 */
using FMRTE_Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.Text;

namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        #region Log
        /// <summary>
        /// Every message is written at log4net Debug level through TraceLogger, so whether it
        /// appears depends on that logger's configured threshold.
        /// </summary>
        internal static void LogMessage(string value, ActivityState type = ActivityState.Inactive)
        {
            LoggingConfigurator.TraceLogger.Debug(value);
        }
        #endregion

        #region Overrides

        public override string ToString()
        {
            // Lets the summary tell a list that was never assigned from one that was loaded but is
            // empty: a null Players list prints "Players: N/A", and an empty one prints "Players:
            // 0".
            string missing = "N/A";
            StringBuilder description = new StringBuilder();
            // Each line is a label, a colon, then a count or N/A; for example, a list holding 1200
            // players gives "Players: 1200".
            description.AppendLine("MatchTeamBall: " + (IdLookup == null ? missing : IdLookup.Count.ToString()));
            description.AppendLine("Players: " + (Players == null ? missing : Players.Count.ToString()));
            description.AppendLine("PlayerStaffs: " + (PlayerStaffLinks == null ? missing : PlayerStaffLinks.Count.ToString()));
            description.AppendLine("Staffs: " + (Staff == null ? missing : Staff.Count.ToString()));
            description.AppendLine("Retired Staffs: " + (ReserveStaff == null ? missing : ReserveStaff.Count.ToString()));
            description.AppendLine("Officials: " + (Officials == null ? missing : Officials.Count.ToString()));
            description.AppendLine("Agents: " + (Agents == null ? missing : Agents.Count.ToString()));
            description.AppendLine("Nations: " + (Nations == null ? missing : Nations.Count.ToString()));
            description.AppendLine("Clubs: " + (Clubs == null ? missing : Clubs.Count.ToString()));
            description.AppendLine("Teams: " + (Teams == null ? missing : Teams.Count.ToString()));
            description.AppendLine("Stadiums: " + (Stadiums == null ? missing : Stadiums.Count.ToString()));
            description.AppendLine("Transfers: " + (Transfers == null ? missing : Transfers.Count.ToString()));
            description.AppendLine("Transfer Windows: " + (TransferDates == null ? missing : TransferDates.Count.ToString()));
            description.AppendLine("Retirees: " + (Retirements == null ? missing : Retirements.Count.ToString()));
            description.AppendLine("Wage Contributions: " + (WageContributions == null ? missing : WageContributions.Count.ToString()));
            description.AppendLine("Trainings: " + (Trainings == null ? missing : Trainings.Count.ToString()));
            description.AppendLine("Awards: " + (Awards == null ? missing : Awards.Count.ToString()));
            description.AppendLine("Leagues: " + (Leagues == null ? missing : Leagues.Count.ToString()));
            description.AppendLine("Continents: " + (Continents == null ? missing : Continents.Count.ToString()));
            description.AppendLine("Cities: " + (Cities == null ? missing : Cities.Count.ToString()));
            description.AppendLine("Languages: " + (Languages == null ? missing : Languages.Count.ToString()));
            description.AppendLine("Weathers: " + (WeatherConditions == null ? missing : WeatherConditions.Count.ToString()));
            description.AppendLine("Medias: " + (MediaSources == null ? missing : MediaSources.Count.ToString()));
            description.AppendLine("Injuries: " + (Injuries == null ? missing : Injuries.Count.ToString()));
            description.AppendLine("Agreements: " + (Agreements == null ? missing : Agreements.Count.ToString()));
            description.AppendLine("LocalRegions: " + (LocalRegions == null ? missing : LocalRegions.Count.ToString()));
            description.AppendLine("Medias: " + (MediaSources == null ? missing : MediaSources.Count.ToString()));
            description.AppendLine("Affiliations: " + (Affiliations == null ? missing : Affiliations.Count.ToString()));
            return description.ToString();
        }

        /// <summary>
        /// These are plain auto-properties, so setting Current or Total only stores the value and
        /// raises none of the progress events below.
        /// </summary>
        public string Title { get; set; }
        public int Total { get; set; }
        public int Current { get; set; }
        public bool Indeterminate { get; set; }
        public string CurrentText { get; set; }

        public void Reset()
        {
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// Cancelling through the interface runs the public Reset, so it has exactly the effect
        /// that Reset has.
        /// </summary>
        void IProgressReporter.Cancel()
        {
            Reset();
        }

        /// <summary>
        /// A call to Reset through IProgressReporter runs Refresh, not the public Reset method.
        /// Code that holds a GameDatabase and code that holds the interface therefore reach
        /// different methods with the same call.
        /// </summary>
        void IProgressReporter.Reset()
        {
            Refresh();
        }

        /// <summary>
        /// Subscribers can attach handlers to these events.
        /// </summary>
        public event EventHandler ProgressChanged;
        public event EventHandler ProgressIndeterminateChanged;
        public event EventHandler ProgressTotalChanged;
        public event EventHandler Complete;

        #endregion
    }
}
