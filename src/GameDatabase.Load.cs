/*
 * The steps that drive one database load. Attach hands the load the scanner and the game
 * environment's data source and runs it. ReadAll empties the lists, runs the table lookup and
 * parses the database; the record pass that ParseDatabase repeats reads the club and team tables
 * and builds the squads; PostLoad fills the lookup lists from what was loaded; FinishLoad ends an
 * asynchronous load. Also the filters ParseDatabase removes records by, the club index, the count
 * a layout's key gives in the scanner's index and the progress LoadObjects reports. RosterLoader's
 * part finds the key of each kind of record among the pointer chains the scanner recorded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        /// <summary>
        /// The scanner the next load parses through; MemoryScanner's shared one when none was
        /// attached.
        /// </summary>
        private MemoryScanner scanner;

        /// <summary>
        /// Loads the attached game's database through this scanner on the calling thread, from the
        /// data source that the game environment chose.
        /// </summary>
        internal void Attach(MemoryScanner scanner)
        {
            this.scanner = scanner;
            Load(EnvironmentDataSourceReader.Get(GameEnvironment.GetInstance()));
        }

        internal void LoadData(MemoryScanner scanner) => Attach(scanner);

        private CappedList<T> ReadList<T>(PointerPath path, string name, int maxCount = -1, bool reportProgress = true, bool verbose = false) where T : BaseObject => CreateObjectList<T>(path, name, maxCount, reportProgress, verbose);

        /// <summary>
        /// The table lookup runs first, as the source's loading method: it finds the tables whose
        /// addresses the record pass reads clubs and teams from. ParseDatabase then hands the
        /// source the roster loader.
        /// </summary>
        private void ReadAll()
        {
            StartTime = DateTime.Now;
            clock = Stopwatch.StartNew();
            InitializeLists();
            MemoryScanner scanner = this.scanner ?? MemoryScanner.GetInstance();
            DataSourceLoadingMethodSetter.Call(context, new TimedLookup(scanner, DataSourceAddressesReader.Call(context)));
            SelectedLoadingMethodReader.Call(context).OnStarted();
            ParseDatabase(scanner);
            clock.Stop();
        }

        private void FinishLoad()
        {
            LogMessage(ToString());
            if (Loaded != null) Loaded(this, EventArgs.Empty);
            if (Complete != null) Complete(this, EventArgs.Empty);
        }

        /// <summary>
        /// One record pass: the club and team tables are read, then the squads are built from
        /// them; true when both succeed.
        /// </summary>
        private bool HasMoreRecords(MemoryScanner scanner)
        {
            return ApplyTransferRule(scanner) && BuildSquads();
        }

        /// <summary>
        /// Continents from the nations, then every lookup list still empty from the loaded clubs
        /// and players; with the debug switch on, the reference trace and the offset probe.
        /// </summary>
        private void PostLoad(MemoryScanner scanner)
        {
            BuildContinents();
            CollectLinkedEntities();
            if (SingletonHolder183.Call(AppPaths.Configuration))
            {
                LoadReferenceData();
                ValidateReferences();
            }
        }

        /// <summary>
        /// Maps each loaded club's ID to its address.
        /// </summary>
        private void RefreshIndexes()
        {
            IdLookup = new Dictionary<int, uint>();
            foreach (Club club in Clubs)
                IdLookup[club.ID] = club.Address;
        }

        /// <summary>
        /// How many records the scanner's index holds under the layout's key.
        /// </summary>
        private int CountRecords(ObjectLayout layout, string name, IDataSource source, bool reportProgress, MemoryScanner scanner, bool verbose)
        {
            if (scanner == null) scanner = MemoryScanner.GetInstance();
            int count = scanner.CountSpecifiedObject_MappingOptimized(LayoutAddress.Get(layout));
            if (reportProgress)
            {
                SetStatus(name);
                ReportProgress(count);
            }
            if (verbose) LogMessage(ObjectConcatHelper.Concat(name, count));
            return count;
        }

        private static bool PlayerExceedsThreshold(Player player) => DelegateCache.Shared.IsPlayerCountAboveLimit(player);

        private static bool StaffExceedsThreshold(Staff staff) => DelegateCache.Shared.IsStaffCountAboveLimit(staff);

        private static bool AgentExceedsThreshold(Agent agent) => !agent.IsValid();

        private static bool PlayerStaffExceedsThreshold(PlayerStaff link) => DelegateCache.Shared.IsPlayerCountAboveLimit(link);

        private void ReportProgress(int value)
        {
            Current = value;
            if (ProgressChanged != null) ProgressChanged(this, EventArgs.Empty);
        }

        private void SetProgressMaximum(int value)
        {
            Total = value;
            if (ProgressTotalChanged != null) ProgressTotalChanged(this, EventArgs.Empty);
        }

        private void SetStatus(string text)
        {
            CurrentText = text;
            if (ProgressChanged != null) ProgressChanged(this, EventArgs.Empty);
        }

        internal sealed partial class DelegateCache
        {
            internal static readonly DelegateCache Shared = new DelegateCache();
            internal static Predicate<TransferInfo> TransferPredicate;
            internal static Predicate<Continent> ContinentNameMissingFilter;
        }
    }

    internal sealed partial class RosterLoader : IStatusSink
    {
        /// <summary>
        /// The key of kind T: among the pointer chains the scanner recorded at this distance, the
        /// keys seen more often than minimum, most often first; the first whose first address
        /// resolves to a valid T. 0 when none does.
        /// </summary>
        private int LoadObjects<T>(short distance, int? minimum) where T : BaseObject
        {
            LinkedList<ValuePair> chain;
            if (!this.scanner.ChainsByKey.TryGetValue(distance, out chain)) return 0;
            IEnumerable<int> keys = chain
                .GroupBy(GroupSelectors<T>.SelectId ?? (GroupSelectors<T>.SelectId = GroupSelectors<T>.Instance.GetItemIndex))
                .Where(group => !minimum.HasValue || group.Count() > minimum.Value)
                .OrderByDescending(group => group.Count())
                .Select(GroupSelectors<T>.SelectGroupKey ?? (GroupSelectors<T>.SelectGroupKey = GroupSelectors<T>.Instance.GetGroupKey));
            foreach (int key in keys)
            {
                LinkedList<uint> addresses;
                if (this.addressIndex.TryGetValue(key, out addresses) && addresses.Count > 0)
                {
                    T record = ResolveObject<T>(addresses.First.Value);
                    if (record != null && record.IsValid()) return key;
                }
            }
            return 0;
        }

        private void HandleLoadFailure()
        {
            LoggingConfigurator.TraceLogger.Error(string.Join(" ", this.entityBase.Config.secondValue, this.entityBase.Config.thirdValue, LayoutListSignatureReader.Invoke(this.entityBase.Output)));
        }
    }
}
