/*
 * Loads game records into static lists shared across the app, driving one load pass through a
 * single lazily created instance. LoadAsync runs ReadAll on a BackgroundWorker and calls
 * FinishLoad when the worker completes. Load runs the same work on the calling thread and never
 * calls FinishLoad itself. Both store the source in the static context before any work starts,
 * because the parsing steps read it from there. ParseDatabase first loops over the scanner's
 * records, then filters and reloads several lists, and ends with PostLoad.
 */
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        /// <summary>
        /// These lists are static, so every instance and caller sees the same lists, and a load
        /// replaces or filters them in place.
        /// </summary>
        public static List<Player> Players;
        public static List<Club> Clubs;
        public static List<Team> Teams;
        public static List<FMRTE_Framework.GameObjects.Staff> Staff;
        public static List<FMRTE_Framework.GameObjects.Staff> ReserveStaff;
        public static List<PlayerStaff> PlayerStaffLinks;
        public static List<TransferInfo> Transfers;
        public static List<TransferDate> TransferDates;
        public static List<Retire> Retirements;
        public static CappedList<WageContribution> WageContributions;
        public static CappedList<Affiliation> Affiliations;
        public static CappedList<StadiumUpgradeSchedule> StadiumUpgradeSchedules;
        public static List<Stadium> Stadiums;
        public static List<Official> Officials;
        public static List<Agent> Agents;
        public static List<Training> Trainings;
        public static List<Award> Awards;
        public static List<League> Leagues;
        public static List<Nation> Nations;
        public static List<Continent> Continents;
        public static List<City> Cities;
        public static List<Language> Languages;
        public static List<GameCurrency> Currencies;
        public static List<Weather> WeatherConditions;
        public static List<MediaSource> MediaSources;
        public static List<Injury> Injuries;
        public static List<Agreement> Agreements;
        public static List<LocalRegion> LocalRegions;
        public static Dictionary<int, uint> IdLookup;
        public static List<PlayerRating> PlayerRatings;
        private static DateTime StartTime;
        private Stopwatch clock;
        public bool IsEnabled;
        private int Version;
        private int Revision;
        private string CacheKey;
        private int Priority;
        private int Generation;
        private bool IsDirty;
        private string Label;
        private EventHandler Loaded;
        private EventHandler Saved;
        private EventHandler Reset2;
        private EventHandler Refreshed;
        /// <summary>
        /// Settings come from the constant table at construction, and the stopwatch starts out
        /// unset.
        /// </summary>
        public GameDatabase()
        {
            clock = null;
            IsEnabled = IntConstants.Get(59128) != 0;
            Version = IntConstants.Get(59132);
            Revision = IntConstants.Get(59136);
        }
        /// <summary>
        /// ParseDatabase sets this to another stage just before it aborts a load.
        /// </summary>
        internal static StageKind LoadState = (StageKind)IntConstants.Get(59140);
        private static GameDatabase instance = null;
        private static IDataSource context = null;
        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards.
        /// </summary>
        internal static GameDatabase GetInstance()
        {
            if (instance == null) instance = new GameDatabase();
            return instance;
        }
        /// <summary>
        /// context is set before the worker starts, so the background pass reads this source.
        /// RunWorkerCompleted fires even if the work throws, so FinishLoad runs in either case.
        /// </summary>
        internal void LoadAsync(IDataSource source)
        {
            context = source;
            var worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(OnLoadWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnLoadCompleted);
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Runs synchronously with null event args, which OnLoadWork ignores; finishing the load is
        /// left to the caller.
        /// </summary>
        internal void Load(IDataSource source)
        {
            context = source;
            OnLoadWork(this, null);
        }
        private void OnLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FinishLoad();
        }
        private void OnLoadWork(object sender, DoWorkEventArgs e)
        {
            ReadAll();
        }
        private void ParseDatabase(MemoryScanner scanner)
        {
            LogMessage(StringTable.GetString(29561), (ActivityState)IntConstants.Get(56216));
            // The RosterLoader is built over this scanner and handed over before the record loop,
            // so it is in place while records are read.
            DataSourceLoadingMethodSetter.Call(context, new RosterLoader(scanner, DataSourceAddressesReader.Call(context)));
            SelectedLoadingMethodReader.Call(context).OnStarted();
            bool started = IntConstants.Get(56220) != 0;
            // HasMoreRecords is turned into 0 or 1 and compared with a table constant to decide
            // whether to loop again.
            while ((HasMoreRecords(scanner) ? 1 : 0) == IntConstants.Get(56228))
            {
                // A failed TryCompleteTransfer takes its result straight from the table. A
                // successful one gives 1 only when started, as 0 or 1, equals the table value. A
                // result of 0 aborts the load.
                int keepWaiting = !TryCompleteTransfer() ? IntConstants.Get(56236) : ((started ? 1 : 0) == IntConstants.Get(56232) ? 1 : 0);
                if (keepWaiting == 0)
                {
                    LoadState = (StageKind)IntConstants.Get(56244);
                    throw new TypedException(StringTable.GetString(29628));
                }
                // started is reset from the table after each pass, so only the first pass uses its
                // initial value.
                started = IntConstants.Get(56240) != 0;
            }
            // With this check on, counts are logged before and after filtering, so their
            // difference shows how many records were dropped.
            if (SingletonHolder183.Call(AppPaths.Configuration))
            {
                LogMessage(ObjectConcatHelper.Concat(StringTable.GetString(29707), Players.Count), (ActivityState)IntConstants.Get(56248));
                LogMessage(ObjectConcatHelper.Concat(StringTable.GetString(29764), Staff.Count), (ActivityState)IntConstants.Get(56252));
            }
            // Each predicate decides which entries are removed; the filtering happens in place on
            // the shared lists.
            int removedPlayers = Players.RemoveAll(PlayerExceedsThreshold);
            Staff.RemoveAll(StaffExceedsThreshold);
            int removedAgents = Agents.RemoveAll(AgentExceedsThreshold);
            int removedPlayerStaffLinks = PlayerStaffLinks.RemoveAll(PlayerStaffExceedsThreshold);
            if (SingletonHolder183.Call(AppPaths.Configuration))
            {
                LogMessage(ObjectConcatHelper.Concat(StringTable.GetString(29821), Players.Count), (ActivityState)IntConstants.Get(56256));
                LogMessage(ObjectConcatHelper.Concat(StringTable.GetString(29876), Staff.Count), (ActivityState)IntConstants.Get(56260));
            }
            // Clubs are reloaded only when the count comparison matches the table value.
            // RefreshIndexes runs after this step, so it sees the final club list.
            if ((Clubs.Count > IntConstants.Get(56264) ? 1 : 0) == IntConstants.Get(56268)) Clubs = this.LoadObjects<Club>(DataSourceAddressesReader.Call(context).Clubs, StringTable.GetString(29931), IntConstants.Get(56272), IntConstants.Get(56276) != 0, IntConstants.Get(56280) != 0, scanner);
            RefreshIndexes();
            // Nations and continents are replaced wholesale on every load, read from the context's
            // source through the same scanner.
            Nations = this.LoadObjects<Nation>(DataSourceAddressesReader.Call(context).Nations, StringTable.GetString(29942), IntConstants.Get(56284), IntConstants.Get(56288) != 0, IntConstants.Get(56292) != 0, scanner);
            Continents = this.LoadObjects<Continent>(DataSourceAddressesReader.Call(context).Continents, StringTable.GetString(29957), IntConstants.Get(56296), IntConstants.Get(56300) != 0, IntConstants.Get(56304) != 0, scanner);
            // PostLoad runs only after every list above has been assigned.
            PostLoad(scanner);
        }
    }
}
