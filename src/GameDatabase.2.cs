/*
 * Fills in every empty or null lookup list of the game database by walking the already loaded
 * clubs and players, and any list that already has entries is kept as it is. Each list is built
 * the same way: gather the non-null linked records, remove duplicates with Distinct, then log a
 * start message and a message ending in the final count. Order matters because some lists are
 * built from earlier ones. Continents and agreements come from Nations, stadiums and leagues from
 * Teams, and regions and weather from Cities. This is why those three source lists are built
 * before the lists that depend on them.
 */
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;

namespace App2
{
	internal sealed partial class GameDatabase : IProgressReporter
	{
		/// <summary>
		/// Needs Clubs and Players to be non-null, because the LINQ queries over them throw on a
		/// null source.
		/// </summary>
		private void CollectLinkedEntities()
		{
			// A list counts as missing when it is null or has zero entries.
			if (this.Nations == null || this.Nations.Count == 0)
			{
				LogMessage(StringTable.GetString(31187), ActivityState.Started);
				// The first list still holds repeats: three clubs that share one nation give three
				// entries here, which Distinct then cuts to one.
				this.Nations = (from club in this.Clubs
				where club.Nation != null
				select club.Nation).ToList<Nation>();
				// Duplicates are judged by the comparer that SingletonHolder472.GetInstance()
				// returns, and the same call serves every record type below.
				this.Nations = this.Nations.Distinct(SingletonHolder472.GetInstance()).ToList<Nation>();
				LogMessage(StringTable.GetString(31254) + this.Nations.Count, ActivityState.Completed);
			}
			// Continents and agreements are built only when Nations has entries. If no club had a
			// nation, both lists are left unchanged.
			if (this.Nations != null && this.Nations.Count > 0)
			{
				if (this.Continents == null || this.Continents.Count == 0)
				{
					LogMessage(StringTable.GetString(31309), ActivityState.Started);
					this.Continents = (from nation in this.Nations
					where nation.Continent != null
					select nation.Continent).ToList<Continent>();
					this.Continents = this.Continents.Distinct(SingletonHolder472.GetInstance()).ToList<Continent>();
					LogMessage(StringTable.GetString(31382) + this.Continents.Count, ActivityState.Completed);
				}
				if (this.Agreements == null || this.Agreements.Count == 0)
				{
					LogMessage(StringTable.GetString(31443), ActivityState.Started);
					// Nations whose Agreements is null are filtered out before SelectMany flattens
					// the per-nation collections, because flattening a null collection would
					// throw. An empty collection adds nothing.
					this.Agreements = (from nation in this.Nations
					where nation.Agreements != null
					select nation).SelectMany((Nation source) => source.Agreements).ToList<Agreement>();
					this.Agreements = this.Agreements.Distinct(SingletonHolder472.GetInstance()).ToList<Agreement>();
					LogMessage(StringTable.GetString(31516) + this.Agreements.Count, ActivityState.Completed);
				}
			}
			// Injuries, languages, cities and agents are drawn only from Players. A record that no
			// player links to is not collected.
			if (this.Injuries == null || this.Injuries.Count == 0)
			{
				LogMessage(StringTable.GetString(31577), ActivityState.Started);
				this.Injuries = (from player in this.Players
				where player.Injury != null
				select player.Injury).ToList<Injury>();
				this.Injuries = this.Injuries.Distinct(SingletonHolder472.GetInstance()).ToList<Injury>();
				LogMessage(StringTable.GetString(31646) + this.Injuries.Count, ActivityState.Completed);
			}
			if (this.Languages == null || this.Languages.Count == 0)
			{
				LogMessage(StringTable.GetString(31703), ActivityState.Started);
				this.Languages = (from player in this.Players
				where player.Languages != null
				select player).SelectMany((Player source) => source.Languages).ToList<Language>();
				this.Languages = this.Languages.Distinct(SingletonHolder472.GetInstance()).ToList<Language>();
				LogMessage(StringTable.GetString(31774) + this.Languages.Count, ActivityState.Completed);
			}
			// Teams come only from clubs, so it must be built before the stadium and league step
			// that reads it.
			if (this.Teams == null || this.Teams.Count == 0)
			{
				LogMessage(StringTable.GetString(31833), ActivityState.Started);
				this.Teams = (from club in this.Clubs
				where club.Teams != null
				select club).SelectMany((Club source) => source.Teams).ToList<Team>();
				this.Teams = this.Teams.Distinct(SingletonHolder472.GetInstance()).ToList<Team>();
				LogMessage(StringTable.GetString(31896) + this.Teams.Count, ActivityState.Completed);
			}
			// Stadiums and leagues are derived only when there are at least two teams. With
			// exactly one team, both lists keep whatever they held before.
			if (this.Teams != null && this.Teams.Count >= 2)
			{
				if (this.Stadiums == null || this.Stadiums.Count == 0)
				{
					LogMessage(StringTable.GetString(31947), ActivityState.Started);
					this.Stadiums = (from team in this.Teams
					where team.Stadium != null
					select team.Stadium).ToList<Stadium>();
					this.Stadiums = this.Stadiums.Distinct(SingletonHolder472.GetInstance()).ToList<Stadium>();
					LogMessage(StringTable.GetString(32016) + this.Stadiums.Count, ActivityState.Completed);
				}
				if (this.Leagues == null || this.Leagues.Count == 0)
				{
					LogMessage(StringTable.GetString(32073), ActivityState.Started);
					// One team may list several leagues, and many teams share a league, so
					// Distinct usually shrinks this list a lot.
					this.Leagues = (from team in this.Teams
					where team.Leagues != null
					select team).SelectMany((Team source) => source.Leagues).ToList<League>();
					this.Leagues = this.Leagues.Distinct(SingletonHolder472.GetInstance()).ToList<League>();
					LogMessage(StringTable.GetString(32150) + this.Leagues.Count, ActivityState.Completed);
				}
			}
			if (this.Cities == null || this.Cities.Count == 0)
			{
				LogMessage(StringTable.GetString(32215), ActivityState.Started);
				this.Cities = (from player in this.Players
				where player.City != null
				select player.City).ToList<City>();
				this.Cities = this.Cities.Distinct(SingletonHolder472.GetInstance()).ToList<City>();
				LogMessage(StringTable.GetString(32280) + this.Cities.Count, ActivityState.Completed);
			}
			// Regions and weather depend on Cities, so they are skipped when no player had a city.
			if (this.Cities != null && this.Cities.Count > 0)
			{
				if (this.LocalRegions == null || this.LocalRegions.Count == 0)
				{
					LogMessage(StringTable.GetString(32333), ActivityState.Started);
					this.LocalRegions = (from city in this.Cities
					where city.LocalRegion != null
					select city.LocalRegion).ToList<LocalRegion>();
					this.LocalRegions = this.LocalRegions.Distinct(SingletonHolder472.GetInstance()).ToList<LocalRegion>();
					LogMessage(StringTable.GetString(32410) + this.LocalRegions.Count, ActivityState.Completed);
				}
				if (this.WeatherConditions == null || this.WeatherConditions.Count == 0)
				{
					LogMessage(StringTable.GetString(32475), ActivityState.Started);
					this.WeatherConditions = (from city in this.Cities
					where city.Weather != null
					select city.Weather).ToList<Weather>();
					this.WeatherConditions = this.WeatherConditions.Distinct(SingletonHolder472.GetInstance()).ToList<Weather>();
					LogMessage(StringTable.GetString(32544) + this.WeatherConditions.Count, ActivityState.Completed);
				}
			}
			// Agents are independent of every earlier list, so this step runs whatever the earlier
			// steps produced.
			if (this.Agents == null || this.Agents.Count == 0)
			{
				LogMessage(StringTable.GetString(32601), ActivityState.Started);
				this.Agents = (from player in this.Players
				where player.PlayerAgent != null
				select player.PlayerAgent).ToList<Agent>();
				this.Agents = this.Agents.Distinct(SingletonHolder472.GetInstance()).ToList<Agent>();
				LogMessage(StringTable.GetString(32666) + this.Agents.Count, ActivityState.Completed);
			}
		}
	}
}
