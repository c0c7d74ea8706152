/*
 * Supplies the small predicates, key readers and projections that the editor's lookups pass to
 * list filters and LINQ queries. Each DelegateCache method reads a value from a game object
 * through a stored accessor delegate. It then either compares that value with a constant fetched
 * from ConstantTable by index, or returns it for sorting and grouping. ConstructorParameterFilter
 * checks constructor signatures by reflection and caches its parameter predicate in a static field
 * on first use. EntityReferences holds one reference entity of each kind, and its methods match
 * entities whose key sits a looked-up offset away from the reference's key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed partial class GameDatabase
	{
		[Serializable]
		internal sealed partial class DelegateCache
		{
			/// <summary>
			/// When ContractOfStaffOrPlayer's result is a different base object from NoBaseObject.Value,
			/// the outcome is simply whether table entry 117559 is nonzero. Only when they are the
			/// same object is RecordValidityCheck consulted: its bool becomes 0 or 1 and is compared with
			/// entry 117555.
			/// </summary>
			internal bool IsStaffNotInActiveState(Staff staff) => (!BaseObjectEqualityComparer.AreDifferentBaseObjects(ContractOfStaffOrPlayer.Invoke(staff), NoBaseObject.Value) ? ConstantTable.Lookup(117559) : (RecordValidityCheck.Invoke(ContractOfStaffOrPlayer.Invoke(staff)) ? 1 : 0) == ConstantTable.Lookup(117555) ? 1 : 0) != 0;
			internal bool IsNationNameMissing(Nation nation) => string.IsNullOrEmpty(NationAndClubNameReader.Invoke(nation));
			internal bool IsStaffActive(Staff staff) => staff.IsValid();
			internal bool IsPlayerRankAboveLimit(Player player) => PlayerCurrentAbilityReader.Invoke(player) > (uint)ConstantTable.Lookup(117563);
			/// <summary>
			/// Turns IsValid into 0 or 1 so it can be compared with an integer table entry; the
			/// result is true only when the two agree.
			/// </summary>
			internal bool IsStaffFlagSet(Staff staff) => (staff.IsValid() ? 1 : 0) == ConstantTable.Lookup(117567);
			internal bool IsPlayerValueAboveLimit(Player player) => PotentialAbilityReader.Invoke(player) > (uint)ConstantTable.Lookup(117571);
			internal bool IsPlayerScoreAboveLimit(Player player) => PotentialAbilityReader.Invoke(player) > (uint)ConstantTable.Lookup(117575);
			internal bool IsClubLevelAboveLimit(Club club) => ClubLevelReader.Invoke(club) > ConstantTable.Lookup(117579);
			internal bool IsContinentNameMissing(Continent continent) => string.IsNullOrEmpty(ContinentNameReader.Invoke(continent));
			/// <summary>
			/// Compares the length of the array that TeamsOfClubOrNation returns for the club,
			/// not a stored size field.
			/// </summary>
			internal bool IsClubSizeAboveLimit(Club club) => TeamArrayLengthHelper.GetLength(TeamsOfClubOrNation.Invoke(club)) > ConstantTable.Lookup(117583);
			internal IEnumerable<Player> GetTeamPlayers(Team team) => TeamPlayerReader.Invoke(team);
			internal TeamPlayerPair<Team, Player> PairTeamWithPlayer(Team team, Player player) => new TeamPlayerPair<Team, Player>(team, player);
			internal bool IsPairPlayerIdValid(TeamPlayerPair<Team, Player> pair) => BaseObjectEqualityComparer.AreDifferentBaseObjects(TeamPairPlayerReader.Invoke(pair), NoBaseObject.Value);
			/// <summary>
			/// Derives the int from the pair's player ID by passing it through FlagSetFactory and
			/// then Encoder.ToUInt322.
			/// </summary>
			internal int GetPairPlayerCount(TeamPlayerPair<Team, Player> pair) => Encoder.ToUInt322(FlagSetFactory.CreateFlagSetFromUInt((uint)TeamPairPlayerReader.Invoke(pair).ID));
			internal Player GetPairPlayer(TeamPlayerPair<Team, Player> pair) => TeamPairPlayerReader.Invoke(pair);
			/// <summary>
			/// Keeps the key, the element count and the group itself; group.Count() walks the group
			/// once when the summary is built.
			/// </summary>
			internal PlayerGroupSummary<int, int, IGrouping<int, Player>> SummarizePlayerGroup(IGrouping<int, Player> group) => new PlayerGroupSummary<int, int, IGrouping<int, Player>>(group.Key, group.Count(), group);
			/// <summary>
			/// A null array never reaches GetLength; the result then depends only on whether entry
			/// 117591 is nonzero. Otherwise the array length must exceed entry 117587.
			/// </summary>
			internal bool IsClubLevelWithinRange(Club club) => (TeamsOfClubOrNation.Invoke(club) == null ? ConstantTable.Lookup(117591) : TeamArrayLengthHelper.GetLength(TeamsOfClubOrNation.Invoke(club)) > ConstantTable.Lookup(117587) ? 1 : 0) != 0;
			internal bool IsPlayerFlagged(Player player) => PlayerValidCheck.Invoke(player);
			internal bool IsPlayerRatingAboveLimit(Player player) => PlayerCurrentAbilityReader.Invoke(player) > (uint)ConstantTable.Lookup(117595);
			internal bool IsPlayerFlaggedAlternate(Player player) => PlayerValidCheck.Invoke(player);
			/// <summary>
			/// If TransferFeeReader gives a value at or below entry 117599, the answer is whether
			/// entry 117607 is nonzero. Only above it is TransferToTeamReader's Level checked against entry
			/// 117603.
			/// </summary>
			internal bool IsTransferWithinWindow(TransferInfo transfer) => (TransferFeeReader.Invoke(transfer) <= ConstantTable.Lookup(117599) ? ConstantTable.Lookup(117607) : TransferToTeamReader.Invoke(transfer).Level > (uint)ConstantTable.Lookup(117603) ? 1 : 0) != 0;
			/// <summary>
			/// A zero from LeagueStageValueReader is decided by entry 117615 alone; any other value must
			/// equal entry 117611.
			/// </summary>
			internal bool IsLeagueTypeValid(League league) => ((int)LeagueStageValueReader.Invoke(league) == 0 ? ConstantTable.Lookup(117615) : (int)LeagueStageValueReader.Invoke(league) == ConstantTable.Lookup(117611) ? 1 : 0) != 0;
			internal bool IsLeagueNameMissing(League league) => string.IsNullOrEmpty(LeagueAndClubNameReader.Invoke(league));
			internal int GetLeagueLevel(League league) => LeagueStageReader.Invoke(league);
			internal bool IsAgreementNameMissing(Agreement agreement) => string.IsNullOrEmpty(AgreementNameReader.Invoke(agreement));
			internal uint GetPlayerId(Player player) => (uint)player.ID;
			internal bool IsPlayerCountAboveLimit(Player player) => AgeAndCurrentAbilityReader.Invoke(player) > ConstantTable.Lookup(117623);
			internal uint GetStaffId(Staff staff) => (uint)staff.ID;
			internal bool IsStaffCountAboveLimit(Staff staff) => AgeAndCurrentAbilityReader.Invoke(staff) > ConstantTable.Lookup(117627);
			internal uint GetClubLevel(Club club) => club.Level;
			internal bool IsPlayerTypeMatch(Player player) => RecordIdAndUriEscaper.Invoke(player) == ConstantTable.Lookup(117631);
			/// <summary>
			/// The team is first mapped through TeamClubReader, and RecordIdAndUriEscaper is applied to that
			/// result rather than to the team.
			/// </summary>
			internal bool IsTeamTypeMatch(Team team) => RecordIdAndUriEscaper.Invoke(TeamClubReader.Invoke(team)) == ConstantTable.Lookup(117635);
			internal bool IsClubTypeMatch(Club club) => RecordIdAndUriEscaper.Invoke(club) == ConstantTable.Lookup(117639);
			internal bool IsNationTypeMatch(Nation nation) => RecordIdAndUriEscaper.Invoke(nation) == ConstantTable.Lookup(117643);
			internal int GetContinentId(Continent continent) => ContinentIdReader.Invoke(continent);
			internal bool IsStadiumTypeMatch(Stadium stadium) => StadiumKeyBuilder.Invoke(stadium) == ConstantTable.Lookup(117647);
			internal int GetWeatherId(Weather weather) => WeatherIdReader.Invoke(weather);
			internal int GetMediaSourceId(MediaSource mediaSource) => MediaSourceIdReader.Invoke(mediaSource);
			internal bool IsInjuryTypeMatch(Injury injury) => InjuryIdReader.Invoke(injury) == ConstantTable.Lookup(117651);
			internal int GetAwardId(Award award) => AwardIdReader.Invoke(award);
			internal int GetLocalRegionId(LocalRegion region) => LocalRegionIdReader.Invoke(region);
			internal bool IsCurrencyTypeMatch(GameCurrency currency) => CurrencyIdReader.Invoke(currency) == ConstantTable.Lookup(117655);
			internal bool IsLanguageTypeMatch(Language language) => LanguageIdReader.Invoke(language) == ConstantTable.Lookup(117659);
			internal bool IsCityTypeMatch(City city) => SingletonThirtyFive.Invoke(city) == ConstantTable.Lookup(117663);
			internal bool IsLeagueCodeMatch(League league) => LeagueIdReader.Invoke(league) == ConstantTable.Lookup(117667);
		}
		/// <summary>
		/// Methods of the shared Instance are wrapped as delegates, and the static fields hold
		/// those delegates so later calls reuse them.
		/// </summary>
		[Serializable]
		private sealed class ConstructorParameterFilter<T>
		{
			public static readonly ConstructorParameterFilter<T> Instance = new ConstructorParameterFilter<T>();
			public static Predicate<ParameterInfo> ParameterPredicateCache;
			public static Predicate<ConstructorInfo> ConstructorPredicateCache;
			internal bool HasParameterOfType(ConstructorInfo constructor)
			{
				// Copies the parameters into a List so List.Find can take the cached Predicate.
				List<ParameterInfo> parameters = constructor.GetParameters().ToList();
				Predicate<ParameterInfo> predicate = ParameterPredicateCache;
				if (predicate == null)
				{
					predicate = new Predicate<ParameterInfo>(Instance.MatchesParameterType);
					ParameterPredicateCache = predicate;
				}
				// Find returns null when nothing matches, so this is true when at least one
				// parameter passes; a parameterless constructor gives false.
				return parameters.Find(predicate) != null;
			}
			/// <summary>
			/// True for a parameter whose type TypeComparer.IsSameType reports as the type
			/// resolved through UIntTypeHandle.
			/// </summary>
			internal bool MatchesParameterType(ParameterInfo parameter) => TypeComparer.IsSameType(parameter.ParameterType, Type.GetTypeFromHandle(UIntTypeHandle.GetUIntTypeHandle()));
		}
		private sealed partial class EntityReferences
		{
			/// <summary>
			/// Each predicate below reads its reference field directly, so the field must be set
			/// before the predicate is handed to a filter.
			/// </summary>
			public Player ReferencePlayer;
			public Team ReferenceTeam;
			public Club ReferenceClub;
			public Nation ReferenceNation;
			public Continent ReferenceContinent;
			public Stadium ReferenceStadium;
			public Weather ReferenceWeather;
			public MediaSource Media;
			public Injury ReferenceInjury;
			public Award Prize;
			public LocalRegion Area;
			public GameCurrency Money;
			public Language ReferenceLanguage;
			public City ReferenceCity;
			public Agreement Contract;
			public League Association;
			/// <summary>
			/// Matches by PersonIdReader value plus an offset from entry 117671. For example, if the
			/// reference gives 40 and the offset is 2, only a player giving 42 passes.
			/// </summary>
			internal bool IsSameAsReferencePlayer(Player player) => PersonIdReader.Invoke(player) == PersonIdReader.Invoke(ReferencePlayer) + ConstantTable.Lookup(117671);
			/// <summary>
			/// Uses TeamIdReader on both sides, so a team matches when its value is the reference
			/// team's value plus entry 117675.
			/// </summary>
			internal bool IsTeamNextToReference(Team team) => TeamIdReader.Invoke(team) == TeamIdReader.Invoke(ReferenceTeam) + ConstantTable.Lookup(117675);
			/// <summary>
			/// Club and nation lookups share the BaseObjectIdReader accessor but add different table
			/// offsets.
			/// </summary>
			internal bool IsClubNextToReference(Club club) => BaseObjectIdReader.Invoke(club) == BaseObjectIdReader.Invoke(ReferenceClub) + ConstantTable.Lookup(117679);
			internal bool IsNationNextToReference(Nation nation) => BaseObjectIdReader.Invoke(nation) == BaseObjectIdReader.Invoke(ReferenceNation) + ConstantTable.Lookup(117683);
			/// <summary>
			/// Paired with the next method to find continents on either side of the reference. The
			/// next one matches key plus entry 117687, the previous one key minus entry 117691.
			/// </summary>
			internal bool IsContinentNextToReference(Continent continent) => ContinentIdReader.Invoke(continent) == ContinentIdReader.Invoke(ReferenceContinent) + ConstantTable.Lookup(117687);
			internal bool IsContinentPreviousToReference(Continent continent) => ContinentIdReader.Invoke(continent) == ContinentIdReader.Invoke(ReferenceContinent) - ConstantTable.Lookup(117691);
			/// <summary>
			/// The stadium key from StadiumKeyBuilder is compared as an offset from the reference
			/// stadium's key, not against a fixed constant as IsStadiumTypeMatch does.
			/// </summary>
			internal bool IsStadiumNextToReference(Stadium stadium) => StadiumKeyBuilder.Invoke(stadium) == StadiumKeyBuilder.Invoke(ReferenceStadium) + ConstantTable.Lookup(117695);
			/// <summary>
			/// Like the continent pair, the weather methods add or subtract their own table offsets
			/// from the reference weather's WeatherIdReader value.
			/// </summary>
			internal bool IsWeatherNextToReference(Weather weather) => WeatherIdReader.Invoke(weather) == WeatherIdReader.Invoke(ReferenceWeather) + ConstantTable.Lookup(117699);
			internal bool IsWeatherPreviousToReference(Weather weather) => WeatherIdReader.Invoke(weather) == WeatherIdReader.Invoke(ReferenceWeather) - ConstantTable.Lookup(117703);
		}
	}
}
