/*
 * Reads game records out of memory into the editor's data store. OnStarted first builds an address
 * index from the scanner, then loads players, player-staff links, staff and clubs in that order,
 * and finally checks the counts. The player, staff and club loads each pass a filter value; the
 * player-staff load does not. ResolveObject turns a raw address into a typed object by subtracting
 * an offset that depends on the type. The nested selector classes hold predicates and key
 * functions over players, teams and ValuePair items.
 */
namespace App2
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using FMRTE_Framework.GameObjects;

    internal sealed partial class RosterLoader : IStatusSink
    {
        /// <summary>
        /// Each int key maps to a list of addresses. OnStarted sets this before any LoadObjects
        /// call runs.
        /// </summary>
        private IDictionary<int, LinkedList<uint>> addressIndex;
        private MemoryScanner scanner = NullMemoryScanner.Reference;
        private EntityBase entityBase = NoEntityBase.Value;

        /// <summary>
        /// These assignments replace the values set by the field initializers.
        /// </summary>
        internal RosterLoader(MemoryScanner scanner, EntityBase entityBase)
        {
            this.scanner = scanner;
            this.entityBase = entityBase;
        }

        public void OnStarted()
        {
            // A new Stopwatch is created only when timing is on; otherwise this value is never
            // started or read.
            Stopwatch stopwatch = StopwatchHolder.Value;
            bool logTiming = SingletonHolder183.Invoke(AppPaths.Configuration);
            if (logTiming)
            {
                stopwatch = new Stopwatch();
                GameDatabase.LogMessage(StringTable.Get(0xa0f0), (ActivityState) IntConstants.Get(60720));
                stopwatch.Start();
            }
            // The index is built before any loads start, so the timing covers only the index
            // build.
            this.addressIndex = this.scanner.BuildAddressIndex();
            if (logTiming)
            {
                stopwatch.Stop();
                GameDatabase.LogMessage(StringConcatenation.Concatenate(StringTable.Get(0xa11f), stopwatch.Elapsed.ToString()), (ActivityState) IntConstants.Get(60724));
                // Count is the LINQ extension, so it walks the dictionary's entries rather than
                // reading the Count property.
                GameDatabase.LogMessage(ObjectConcatHelper.Concat(StringTable.Get(0xa136), this.addressIndex.Count<KeyValuePair<int, LinkedList<uint>>>()), (ActivityState) IntConstants.Get(60728));
                GameDatabase.LogMessage(StringConcatenation.Concatenate(StringTable.Get(0xa0e1), MemoryAccess.Current.BaseAddress.ToString(StringTable.Get(0x4ba0))), (ActivityState) IntConstants.Get(60732));
            }
            this.entityBase.Config.secondValue = this.LoadObjects<Player>(ConstantTable.ShortValue32, new int?(IntConstants.Get(60736)));
            // The staff filter starts as null and is passed through NullableIntResetter. The other
            // loads pass a fixed constant instead.
            int? staffFilter = null;
            NullableIntResetter.ResetToDefault(ref staffFilter);
            this.entityBase.Config.fourthValue = this.LoadObjects<PlayerStaff>(ShortTable.ShortValue31, staffFilter);
            this.entityBase.Config.thirdValue = this.LoadObjects<Staff>(ConfigValues.ShortValue05, new int?(IntConstants.Get(60740)));
            // The club result goes into Output through LayoutListVTableSignatureSetter. The other results are
            // stored in Config fields.
            LayoutListVTableSignatureSetter.Invoke(this.entityBase.Output, this.LoadObjects<Club>(ValueTable2.ValueShort28, new int?(IntConstants.Get(60744))));
            // If both the player count and the staff count are above their thresholds, the club
            // count in Output must also be above its threshold. If either is not, the byte
            // constant decides the result on its own. HandleLoadFailure runs whenever this whole
            // condition is false.
            if (!((this.entityBase.Config.secondValue > IntConstants.Get(60748) && this.entityBase.Config.thirdValue > IntConstants.Get(60752)) ? LayoutListSignatureReader.Invoke(this.entityBase.Output) > IntConstants.Get(60756) : (byte) IntConstants.Get(60760) != 0))
            {
                HandleLoadFailure();
            }
        }

        /// <summary>
        /// The type checks run in the order player, player-staff, staff, club, and the first one
        /// that returns true wins. The as cast gives null when the resolved object is not a T, and
        /// default(T) covers a type that matches none of the checks.
        /// </summary>
        private static T ResolveObject<T>(uint address) where T: BaseObject
        {
            Type instance = typeof(T);
            if (TypeComparer.IsSameType(instance, Type.GetTypeFromHandle(PlayerTypeHandle.GetPlayerTypeHandle())))
            {
                // The subtraction uses uint, so in the default unchecked context an address below
                // the offset wraps around instead of throwing.
                return ((object) PlayerAtAddress.Resolve((uint) ((address - ConstantTable.ShortValue23))) as T);
            }
            if (TypeComparer.IsSameType(instance, Type.GetTypeFromHandle(PlayerStaffTypeHandleProvider.GetPlayerStaffTypeHandle())))
            {
                return ((object) PlayerStaffAtAddress.Resolve((uint)((address - ShortTable.ShortValue02))) as T);
            }
            if (TypeComparer.IsSameType(instance, Type.GetTypeFromHandle(StaffTypeProvider.GetHandle())))
            {
                return ((object) StaffByAddress.Resolve(address - ConfigValues.ByteValue09) as T);
            }
            if (TypeComparer.IsSameType(instance, Type.GetTypeFromHandle(ClubTypeHandleProvider.GetTypeHandle())))
            {
                // Clubs are resolved at the raw address with no offset subtracted.
                return ((object) ClubAtAddress.Resolve(address) as T);
            }
            return default(T);
        }

        [Serializable]
        internal sealed class Selectors
        {
            public static Predicate<Player> IsRated;
            public static Predicate<Player> IsAssigned;
            public static Predicate<Team> IsTeamActive;
            public static Func<ValuePair, int> RankByIndex;
            public static Func<ValuePair, int> RankByTier;
            public static Func<ValuePair, int> RankByAge;
            public static Func<ValuePair, int> RankByScore;
            public static Func<ValuePair, int> RankByHeight;
            public static Func<ValuePair, int> RankByWeight;
            /// <summary>
            /// The static delegate fields above start as null. Instance is created through
            /// RosterSelectorsFactory.Resolve.
            /// </summary>
            public static readonly RosterLoader.Selectors Instance = RosterSelectorsFactory.Resolve();

            public Selectors()
            {
            }

            internal bool HasHighRating(Player player)
            {
                // The check is a strict greater-than, so a rating equal to the threshold returns
                // false.
                return (BestScoutingRating.Invoke(player).Rating > IntConstants.Get(117743));
            }

            internal bool IsPlayerAssigned(Player player)
            {
                BaseObject realBasicEnum = PlayerAgentAndCityReader.Invoke(player);
                // Returns true only when the player's object is the same as the shared
                // NoBaseObject.Value.
                return BaseObjectEqualityComparer.AreDifferentBaseObjects(realBasicEnum, NoBaseObject.Value);
            }

            internal bool HasActiveTeam(Team team)
            {
                // When the team's tag is the shared object, a constant replaces State. This way
                // State is never read from that object before the strict comparison.
                return ((BaseObjectEqualityComparer.AreDifferentBaseObjects(TeamPassThrough.Invoke(team), NoBaseObject.Value) ? (uint) IntConstants.Get(117751) : TeamPassThrough.Invoke(team).State) > (uint) IntConstants.Get(117747));
            }

            internal int GetIndex(ValuePair pair)
            {
                // This getter and the five below all return Position. Any ranking built from them
                // therefore orders items by the same key.
                return pair.Position;
            }

            internal int GetSlot(ValuePair pair)
            {
                return pair.Position;
            }

            internal int GetWeight(ValuePair pair)
            {
                return pair.Position;
            }

            internal int GetAge(ValuePair pair)
            {
                return pair.Position;
            }

            internal int GetScore(ValuePair pair)
            {
                return pair.Position;
            }

            internal int GetHeight(ValuePair pair)
            {
                return pair.Position;
            }
        }

        [Serializable]
        private sealed class GroupSelectors<T> where T: BaseObject
        {
            public static readonly RosterLoader.GroupSelectors<T> Instance;
            public static Func<ValuePair, int> SelectId;
            public static Func<IGrouping<int, ValuePair>, int> SelectGroupKey;

            static GroupSelectors()
            {
                // A static constructor runs once for each closed type T, so every T gets its own
                // Instance.
                Instance = new RosterLoader.GroupSelectors<T>();
            }

            public GroupSelectors()
            {
            }

            internal int GetItemIndex(ValuePair pair)
            {
                return pair.Position;
            }

            internal int GetGroupKey(IGrouping<int, ValuePair> group)
            {
                // Returns the key the items were grouped by.
                return group.Key;
            }
        }
    }
}
