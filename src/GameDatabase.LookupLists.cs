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
			if (Nations == null || Nations.Count == 0)
			{
				LogMessage(StringTable.GetString(31187), ActivityState.Started);
				// The first list still holds repeats: three clubs that share one nation give three
				// entries here, which Distinct then cuts to one.
				Nations = (from club in Clubs
				where club.Nation != null
				select club.Nation).ToList<Nation>();
				// Duplicates are judged by the comparer that SharedRecordComparer.GetInstance()
				// returns, and the same call serves every record type below.
				Nations = Nations.Distinct(SharedRecordComparer.GetInstance()).ToList<Nation>();
				LogMessage(StringTable.GetString(31254) + Nations.Count, ActivityState.Completed);
			}
			// Continents and agreements are built only when Nations has entries. If no club had a
			// nation, both lists are left unchanged.
			if (Nations != null && Nations.Count > 0)
			{
				if (Continents == null || Continents.Count == 0)
				{
					LogMessage(StringTable.GetString(31309), ActivityState.Started);
					Continents = (from nation in Nations
					where nation.Continent != null
					select nation.Continent).ToList<Continent>();
					Continents = Continents.Distinct(SharedRecordComparer.GetInstance()).ToList<Continent>();
					LogMessage(StringTable.GetString(31382) + Continents.Count, ActivityState.Completed);
				}
				if (Agreements == null || Agreements.Count == 0)
				{
					LogMessage(StringTable.GetString(31443), ActivityState.Started);
					// Nations whose Agreements is null are filtered out before SelectMany flattens
					// the per-nation collections, because flattening a null collection would
					// throw. An empty collection adds nothing.
					Agreements = (from nation in Nations
					where nation.Agreements != null
					select nation).SelectMany((Nation source) => source.Agreements).ToList<Agreement>();
					Agreements = Agreements.Distinct(SharedRecordComparer.GetInstance()).ToList<Agreement>();
					LogMessage(StringTable.GetString(31516) + Agreements.Count, ActivityState.Completed);
				}
			}
			// Injuries, languages, cities and agents are drawn only from Players. A record that no
			// player links to is not collected.
			if (Injuries == null || Injuries.Count == 0)
			{
				LogMessage(StringTable.GetString(31577), ActivityState.Started);
				Injuries = (from player in Players
				where player.Injury != null
				select player.Injury).ToList<Injury>();
				Injuries = Injuries.Distinct(SharedRecordComparer.GetInstance()).ToList<Injury>();
				LogMessage(StringTable.GetString(31646) + Injuries.Count, ActivityState.Completed);
			}
			if (Languages == null || Languages.Count == 0)
			{
				LogMessage(StringTable.GetString(31703), ActivityState.Started);
				Languages = (from player in Players
				where player.Languages != null
				select player).SelectMany((Player source) => source.Languages).ToList<Language>();
				Languages = Languages.Distinct(SharedRecordComparer.GetInstance()).ToList<Language>();
				LogMessage(StringTable.GetString(31774) + Languages.Count, ActivityState.Completed);
			}
			// Teams come only from clubs, so it must be built before the stadium and league step
			// that reads it.
			if (Teams == null || Teams.Count == 0)
			{
				LogMessage(StringTable.GetString(31833), ActivityState.Started);
				Teams = (from club in Clubs
				where club.Teams != null
				select club).SelectMany((Club source) => source.Teams).ToList<Team>();
				Teams = Teams.Distinct(SharedRecordComparer.GetInstance()).ToList<Team>();
				LogMessage(StringTable.GetString(31896) + Teams.Count, ActivityState.Completed);
			}
			// Stadiums and leagues are derived only when there are at least two teams. With
			// exactly one team, both lists keep whatever they held before.
			if (Teams != null && Teams.Count >= 2)
			{
				if (Stadiums == null || Stadiums.Count == 0)
				{
					LogMessage(StringTable.GetString(31947), ActivityState.Started);
					Stadiums = (from team in Teams
					where team.Stadium != null
					select team.Stadium).ToList<Stadium>();
					Stadiums = Stadiums.Distinct(SharedRecordComparer.GetInstance()).ToList<Stadium>();
					LogMessage(StringTable.GetString(32016) + Stadiums.Count, ActivityState.Completed);
				}
				if (Leagues == null || Leagues.Count == 0)
				{
					LogMessage(StringTable.GetString(32073), ActivityState.Started);
					// One team may list several leagues, and many teams share a league, so
					// Distinct usually shrinks this list a lot.
					Leagues = (from team in Teams
					where team.Leagues != null
					select team).SelectMany((Team source) => source.Leagues).ToList<League>();
					Leagues = Leagues.Distinct(SharedRecordComparer.GetInstance()).ToList<League>();
					LogMessage(StringTable.GetString(32150) + Leagues.Count, ActivityState.Completed);
				}
			}
			if (Cities == null || Cities.Count == 0)
			{
				LogMessage(StringTable.GetString(32215), ActivityState.Started);
				Cities = (from player in Players
				where player.City != null
				select player.City).ToList<City>();
				Cities = Cities.Distinct(SharedRecordComparer.GetInstance()).ToList<City>();
				LogMessage(StringTable.GetString(32280) + Cities.Count, ActivityState.Completed);
			}
			// Regions and weather depend on Cities, so they are skipped when no player had a city.
			if (Cities != null && Cities.Count > 0)
			{
				if (LocalRegions == null || LocalRegions.Count == 0)
				{
					LogMessage(StringTable.GetString(32333), ActivityState.Started);
					LocalRegions = (from city in Cities
					where city.LocalRegion != null
					select city.LocalRegion).ToList<LocalRegion>();
					LocalRegions = LocalRegions.Distinct(SharedRecordComparer.GetInstance()).ToList<LocalRegion>();
					LogMessage(StringTable.GetString(32410) + LocalRegions.Count, ActivityState.Completed);
				}
				if (WeatherConditions == null || WeatherConditions.Count == 0)
				{
					LogMessage(StringTable.GetString(32475), ActivityState.Started);
					WeatherConditions = (from city in Cities
					where city.Weather != null
					select city.Weather).ToList<Weather>();
					WeatherConditions = WeatherConditions.Distinct(SharedRecordComparer.GetInstance()).ToList<Weather>();
					LogMessage(StringTable.GetString(32544) + WeatherConditions.Count, ActivityState.Completed);
				}
			}
			// Agents are independent of every earlier list, so this step runs whatever the earlier
			// steps produced.
			if (Agents == null || Agents.Count == 0)
			{
				LogMessage(StringTable.GetString(32601), ActivityState.Started);
				Agents = (from player in Players
				where player.PlayerAgent != null
				select player.PlayerAgent).ToList<Agent>();
				Agents = Agents.Distinct(SharedRecordComparer.GetInstance()).ToList<Agent>();
				LogMessage(StringTable.GetString(32666) + Agents.Count, ActivityState.Completed);
			}
		}
	}
}
