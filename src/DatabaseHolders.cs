/*
 * Small members that the database load (GameDatabase, RosterLoader, TimedLookup) and the memory
 * tools (FmMemoryScanner) call by name: the load's stages, the pairs and group summaries of the
 * squad walk, and the slots and getters around them. Each getter passes straight through to the
 * member its name implies; a slot holds a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FMRTE_Framework.GameObjects;

namespace App2
{
	/// <summary>
	/// The stage the database load is at, read from and set to table values.
	/// </summary>
	internal enum StageKind
	{
	}

	/// <summary>
	/// One player of a team, as the squad walk pairs them.
	/// </summary>
	internal sealed class TeamPlayerPair<TTeam, TPlayer>
	{
		internal readonly TTeam Team;
		internal readonly TPlayer Player;

		internal TeamPlayerPair(TTeam team, TPlayer player)
		{
			Team = team;
			Player = player;
		}
	}

	/// <summary>
	/// A group of the squad walk: its key, how many it holds and the group itself.
	/// </summary>
	internal sealed class PlayerGroupSummary<TKey, TCount, TGroup>
	{
		internal readonly TKey Key;
		internal readonly TCount Count;
		internal readonly TGroup Group;

		internal PlayerGroupSummary(TKey key, TCount count, TGroup group)
		{
			Key = key;
			Count = count;
			Group = group;
		}
	}
}

namespace App2
{
	/// <summary>
	/// The layout record under the names the database load reads it by: clubs are found through
	/// Output and teams through Input (where the transfer step writes a club's and a team's
	/// address), nations and continents through the next two layouts the table lookup resolves
	/// (Top, Right), and the manager's state is the Config record.
	/// </summary>
	internal abstract partial class EntityBase
	{
		internal ObjectLayout Clubs => Output;
		internal ObjectLayout Teams => Input;
		internal ObjectLayout Nations => Top;
		internal ObjectLayout Continents => Right;
		internal ExtendedObjectLayout ManagerState => Config;
		internal PointerPath BaseOffset => Origin;
	}

	/// <summary>
	/// The Config record's values under the names the squad walk and the transfer step use: the
	/// keys the roster load found for players (second), staff (third) and player-staff links
	/// (fourth), the gamer's (fifth), and the manager's player pointer (first).
	/// </summary>
	internal sealed partial class ExtendedObjectLayout
	{
		internal int SelectedPlayerId { get { return secondValue; } set { secondValue = value; } }
		internal int SelectedStaffId { get { return thirdValue; } set { thirdValue = value; } }
		internal int SelectedPlayerStaffId { get { return fourthValue; } set { fourthValue = value; } }
		internal int SelectedGamerId { get { return fifthValue; } set { fifthValue = value; } }
		internal uint PlayerPointer { get { return (uint)firstValue; } set { firstValue = (int)value; } }
	}

	internal sealed partial class LoggingConfigurator
	{
		/// <summary>
		/// The report logger, under the name the load's error handler logs to.
		/// </summary>
		internal static log4net.ILog Log => ReportLogger;
	}

	/// <summary>
	/// Turns the configuration's debug switch on or off.
	/// </summary>
	internal static class DebugModeSetter
	{
		internal static void Invoke(FMRTE_Framework.Settings.Config config, bool value) => config.DebugMode = value;
	}

	/// <summary>
	/// The data source of a game environment.
	/// </summary>
	internal static class EnvironmentDataSourceReader
	{
		internal static IDataSource Get(GameEnvironment environment) => environment.DataSource;
	}

	/// <summary>
	/// Sets and reads a data source's loading method.
	/// </summary>
	internal static class DataSourceLoadingMethodSetter
	{
		internal static void Call(IDataSource source, IStatusSink method) => source.SelectedLoadingMethod = method;
	}

	internal static class SelectedLoadingMethodReader
	{
		internal static IStatusSink Call(IDataSource source) => source.SelectedLoadingMethod;
	}

	internal static class LayoutAddress
	{
		internal static int Get(ObjectLayout layout) => layout.ListVTableSignrature;
	}

	internal static class TeamCountAccessor
	{
		internal static int Invoke(ObjectLayout layout) => layout.ListVTableSignrature;
	}

	internal static class LayoutListSignatureReader
	{
		internal static int Invoke(ObjectLayout layout) => layout.ListVTableSignrature;
	}

	/// <summary>
	/// A layout's table address, found by the table lookup.
	/// </summary>
	internal static class LayoutPointerPathReader
	{
		internal static PointerPath Get(ObjectLayout layout) => layout.Address;
	}

	internal static class LayoutAddressSetter
	{
		internal static void Register(ObjectLayout layout, PointerPath path) => layout.Address = path;
	}

	/// <summary>
	/// A pointer path's base, the offset from the module that it starts at.
	/// </summary>
	internal static class PointerPathBaseReader
	{
		internal static uint Get(PointerPath path) => path.BaseAddress;
	}

	/// <summary>
	/// Records made at an address, the way the loads and the memory tools build them.
	/// </summary>
	internal sealed partial class PlayerAtAddress
	{
		internal static Player Get(uint address) => new Player(address);
		internal static Player Resolve(uint address) => new Player(address);
	}

	internal sealed partial class PlayerStaffAtAddress
	{
		internal static PlayerStaff Get(uint address) => new PlayerStaff(address);
		internal static PlayerStaff Resolve(uint address) => new PlayerStaff(address);
	}

	internal static partial class StaffByAddress
	{
		internal static Staff Get(uint address) => new Staff(address);
		internal static Staff Resolve(uint address) => new Staff(address);
	}

	internal static partial class ClubAtAddress
	{
		internal static Club Resolve(uint address) => new Club(address);

		internal static Club Invoke(uint address) => new Club(address);
	}

	internal sealed partial class GamerAtAddress
	{
		internal static Gamer Get(uint address) => new Gamer(address);
	}

	internal static class TransferInfoFactory
	{
		internal static TransferInfo Invoke(uint address) => new TransferInfo(address);
	}

	internal static class TransferDateAtAddress
	{
		internal static TransferDate Invoke(uint address) => new TransferDate(address);
	}

	internal static class TrainingAtAddressFactory
	{
		internal static Training Invoke(uint address) => new Training(address);
	}

	internal static class PlayerTypeHandle
	{
		internal static RuntimeTypeHandle GetPlayerTypeHandle() => typeof(Player).TypeHandle;
	}

	internal static class PlayerStaffTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetPlayerStaffTypeHandle() => typeof(PlayerStaff).TypeHandle;
	}

	internal static class StaffTypeProvider
	{
		internal static RuntimeTypeHandle GetHandle() => typeof(Staff).TypeHandle;
	}

	internal static class ClubTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(Club).TypeHandle;
	}

	internal static class UIntTypeHandle
	{
		internal static RuntimeTypeHandle GetUIntTypeHandle() => typeof(uint).TypeHandle;
	}

	/// <summary>
	/// The type equality test: IsSameType(a, b) passes when a and b are the same type.
	/// </summary>
	internal static class TypeComparer
	{
		internal static bool IsSameType(Type left, Type right) => left == right;
	}

	internal static class ConstructorInfoComparer
	{
		internal static bool AreEqual(System.Reflection.ConstructorInfo left, System.Reflection.ConstructorInfo right) => left == right;
	}

	internal static class TypeArrayFactory
	{
		internal static Type[] Create(int length) => new Type[length];
	}

	internal static class Encoder
	{
		internal static int ToUInt322(PackedCode value) => PackedCode.ToInt32(value);
	}

	internal static class ObjectConcatHelper
	{
		internal static string Concat(object first, object second) => string.Concat(first, second);
	}

	internal static class ThreeObjectConcatenator
	{
		internal static string ConcatThree(object first, object second, object third) => string.Concat(first, second, third);
	}

	internal static class FourStringJoiner
	{
		internal static string JoinFour(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
	}

	/// <summary>
	/// Duplicates among game records are the records at the same address. One comparer serves
	/// every kind of record the lookup lists are built from.
	/// </summary>
	internal static class SharedRecordComparer
	{
		private static readonly RecordComparer Comparer = new RecordComparer();
		internal static RecordComparer GetInstance() => Comparer;
	}

	internal sealed class RecordComparer : IEqualityComparer<Nation>, IEqualityComparer<Continent>, IEqualityComparer<Agreement>, IEqualityComparer<Injury>, IEqualityComparer<Language>, IEqualityComparer<Team>, IEqualityComparer<Stadium>, IEqualityComparer<League>, IEqualityComparer<City>, IEqualityComparer<LocalRegion>, IEqualityComparer<Weather>, IEqualityComparer<Agent>
	{
		private static bool Same(BaseObject left, BaseObject right) => left == right;
		private static int Hash(BaseObject record) => record.GetHashCode();
		bool IEqualityComparer<Nation>.Equals(Nation left, Nation right) => Same(left, right);
		int IEqualityComparer<Nation>.GetHashCode(Nation record) => Hash(record);
		bool IEqualityComparer<Continent>.Equals(Continent left, Continent right) => Same(left, right);
		int IEqualityComparer<Continent>.GetHashCode(Continent record) => Hash(record);
		bool IEqualityComparer<Agreement>.Equals(Agreement left, Agreement right) => Same(left, right);
		int IEqualityComparer<Agreement>.GetHashCode(Agreement record) => Hash(record);
		bool IEqualityComparer<Injury>.Equals(Injury left, Injury right) => Same(left, right);
		int IEqualityComparer<Injury>.GetHashCode(Injury record) => Hash(record);
		bool IEqualityComparer<Language>.Equals(Language left, Language right) => Same(left, right);
		int IEqualityComparer<Language>.GetHashCode(Language record) => Hash(record);
		bool IEqualityComparer<Team>.Equals(Team left, Team right) => Same(left, right);
		int IEqualityComparer<Team>.GetHashCode(Team record) => Hash(record);
		bool IEqualityComparer<Stadium>.Equals(Stadium left, Stadium right) => Same(left, right);
		int IEqualityComparer<Stadium>.GetHashCode(Stadium record) => Hash(record);
		bool IEqualityComparer<League>.Equals(League left, League right) => Same(left, right);
		int IEqualityComparer<League>.GetHashCode(League record) => Hash(record);
		bool IEqualityComparer<City>.Equals(City left, City right) => Same(left, right);
		int IEqualityComparer<City>.GetHashCode(City record) => Hash(record);
		bool IEqualityComparer<LocalRegion>.Equals(LocalRegion left, LocalRegion right) => Same(left, right);
		int IEqualityComparer<LocalRegion>.GetHashCode(LocalRegion record) => Hash(record);
		bool IEqualityComparer<Weather>.Equals(Weather left, Weather right) => Same(left, right);
		int IEqualityComparer<Weather>.GetHashCode(Weather record) => Hash(record);
		bool IEqualityComparer<Agent>.Equals(Agent left, Agent right) => Same(left, right);
		int IEqualityComparer<Agent>.GetHashCode(Agent record) => Hash(record);
	}

	/// <summary>
	/// A record's ID, which the database trace passes along and the matches compare.
	/// </summary>

	internal static partial class PersonIdReader { internal static int Invoke(Player player) => player.ID; }
	internal static class TeamIdReader { internal static int Invoke(Team team) => team.ID; }
	internal static class BaseObjectIdReader { internal static int Invoke(BaseObject record) => record.ID; }
	internal static class StadiumKeyBuilder { internal static int Invoke(Stadium stadium) => stadium.ID; }
	internal static class ContinentIdReader { internal static int Invoke(Continent continent) => continent.ID; }
	internal static class WeatherIdReader { internal static int Invoke(Weather weather) => weather.ID; }

	internal static class MediaSourceIdReader
	{
		internal static int Invoke(MediaSource media) => media.ID;
		internal static int GetId(MediaSource media) => media.ID;
	}

	internal sealed partial class InjuryIdReader
	{
		internal static int Invoke(Injury injury) => injury.ID;
		internal static int GetId(Injury injury) => injury.ID;
	}

	internal static class AwardIdReader
	{
		internal static int Invoke(Award award) => award.ID;
		internal static int GetId(Award award) => award.ID;
	}

	internal static class LocalRegionIdReader
	{
		internal static int Invoke(LocalRegion region) => region.ID;
		internal static int GetId(LocalRegion region) => region.ID;
	}

	internal static class CurrencyIdReader
	{
		internal static int Invoke(GameCurrency currency) => currency.ID;
		internal static int GetId(GameCurrency currency) => currency.ID;
	}

	internal static class LanguageIdReader
	{
		internal static int Invoke(Language language) => language.ID;
		internal static int GetId(Language language) => language.ID;
	}

	internal static class SingletonThirtyFive
	{
		internal static int Invoke(City city) => city.ID;
		internal static int GetId(City city) => city.ID;
	}

	internal static class AgreementIdReader
	{
		internal static int Invoke(Agreement agreement) => agreement.ID;
		internal static int GetId(Agreement agreement) => agreement.ID;
	}

	internal static class LeagueIdReader
	{
		internal static int Invoke(League league) => league.ID;
		internal static int GetId(League league) => league.ID;
	}

	internal static class AffiliationIdReader { internal static int Get(Affiliation affiliation) => affiliation.ID; }
	internal static class ContributionClubReader { internal static Club Get(WageContribution contribution) => contribution.getClub(); }

	internal static class AgreementNameReader { internal static string Invoke(Agreement agreement) => agreement.Name; }
	internal static partial class NationContinentReader { internal static Continent SelectContinent(Nation nation) => nation.Continent; }

	internal static class LeagueStageValueReader { internal static int Invoke(League league) => league.Stage; }
	internal static class LeagueStageReader { internal static int Invoke(League league) => league.Stage; }

	internal static class ClubLevelReader { internal static int Invoke(Club club) => (int)club.Level; }
	internal static partial class TeamsOfClubOrNation { internal static Team[] Invoke(Club club) => club.Teams; }
	internal static class TeamArrayLengthHelper { internal static int GetLength(Team[] teams) => teams.Length; }
	internal static class TeamPlayerReader { internal static IEnumerable<Player> Invoke(Team team) => team.Players; }

	internal static class RecordValidityCheck { internal static bool Invoke(BaseObject record) => record.IsValid(); }

	internal static class PlayerCurrentAbilityReader { internal static uint Invoke(Player player) => (uint)player.CurrentAbility; }
	internal static class PotentialAbilityReader { internal static uint Invoke(Player player) => (uint)player.PotentialAbility; }
	internal static class PlayerValidCheck { internal static bool Invoke(Player player) => player.IsValid(); }
	internal static partial class PlayerAgentAndCityReader { internal static BaseObject Invoke(Player player) => player.PlayerAgent; }
	internal static class TeamPassThrough { internal static Team Invoke(Team team) => team; }

	/// <summary>
	/// The player's scouting rating: his best over the general positions, as Scout rates them.
	/// </summary>
	internal static class BestScoutingRating
	{
		internal static FMRTE_Framework.Scouting.PlayerRating Invoke(Player player)
		{
			PlayerStatic copy = new PlayerStatic(player);
			FMRTE_Framework.Scouting.Scout.initRandAttrIfNot();
			FMRTE_Framework.Scouting.PlayerRating best = null;
			foreach (FMRTE_Framework.Scouting.GeneralPosition general in FMRTE_Framework.Scouting.Scout.GeneralPositions)
			{
				FMRTE_Framework.Scouting.PlayerRating rating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref copy, general.PositionType);
				if (best == null || rating.Rating > best.Rating) best = rating;
			}
			best.Player = player;
			return best;
		}
	}

	internal static class TransferInfoPlayerReader { internal static Player Get(TransferInfo transfer) => transfer.Player; }
	internal static class TransferFeeReader { internal static int Invoke(TransferInfo transfer) => transfer.Fee; }
	internal static class DateRecordTransferReader { internal static Transfer Get(TransferDate date) => date.Transfer; }

	internal static class TrainingClubReader { internal static Club Get(Training training) => training.Club; }
	internal static class TrainingScheduleReader { internal static int Get(Training training) => training.Schedule; }

	internal static class TeamPairPlayerReader
	{
		internal static Player Invoke(TeamPlayerPair<Team, Player> pair) => pair.Player;
	}

	internal static class GroupPlayersAccessor
	{
		internal static TGroup Invoke<TKey, TCount, TGroup>(PlayerGroupSummary<TKey, TCount, TGroup> summary) => summary.Group;
	}

	internal static class GroupSummaryKey
	{
		internal static TKey Invoke<TKey, TCount, TGroup>(PlayerGroupSummary<TKey, TCount, TGroup> summary) => summary.Key;
	}

	internal static class GroupSummaryCount
	{
		internal static TCount Invoke<TKey, TCount, TGroup>(PlayerGroupSummary<TKey, TCount, TGroup> summary) => summary.Count;
	}

	internal static class RosterSelectorsFactory
	{
		internal static RosterLoader.Selectors Resolve() => new RosterLoader.Selectors();
	}

	/// <summary>
	/// Hidden-table values the loads and the memory tools read: record offsets and keys.
	/// </summary>
	internal static class ConfigValues { internal static byte ByteValue09; internal static short ShortValue05; internal static void LoadSecondaryValues() { } }
	internal static class ShortTable { internal static short ShortValue02; internal static short ShortValue31; internal static void Initialize() { } }
	internal static class ValueTable2 { internal static short ValueShort28; internal static void LoadValueSetA() { } }
	internal static class ShortTableOne { internal static short ShortValue01; internal static void LoadSecondBatch() { } }
	internal static class ControlValues { internal static short ControlShort01; internal static short ControlShort08; internal static void LoadControlValues() { } }
	internal static class TailByteValues { internal static byte TailByte02; }

	/// <summary>
	/// Static slots that stay null until code assigns them.
	/// </summary>
	internal static class NoEntityBase { internal static EntityBase Value; }
	internal static class NullMemoryScanner { internal static MemoryScanner Reference; }
	internal static class NullFmMemoryScanner { internal static FmMemoryScanner Value; }
	internal static class NullAddressList { internal static List<uint> Value; }
	internal static class NoIndexLists { internal static IDictionary<int, List<uint>> IndexLists; }
	internal static class NationListHolder { internal static List<Nation> Value; }
	internal static class NoPointerPath { internal static PointerPath Scouting; }

	internal static class StopwatchHolder
	{
		internal static System.Diagnostics.Stopwatch Value;
		internal static System.Diagnostics.Stopwatch Default;
	}
}
