/*
 * Drives GameDatabase's loading against the attached image: a full Attach through a data source
 * whose layouts are a bare EntityBase, the private InitializeLists and PostLoad steps called by
 * reflection, and RosterLoader's private LoadObjects choosing a key. The tests set GameDatabase's
 * static lists directly and swap the environment's data source, so the first test restores the
 * source it replaced.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class DatabaseTests2
	{
		/// <summary>
		/// An EntityBase holding only what Initialize sets, used as the layouts for the data source
		/// and the roster loader.
		/// </summary>
		internal sealed class Layouts : EntityBase
		{
			internal Layouts() { Initialize(); }
		}

		/// <summary>
		/// TryApply always returns false; the test uses only the source's MemoryAddresses and the
		/// loading method the attach selects.
		/// </summary>
		internal sealed class Source : VersionedDataSource
		{
			public override bool TryApply(ModuleInfo module, SwitchState state) => false;
		}

		/// <summary>
		/// Calls a private instance method of the GameDatabase singleton by name. An unknown name
		/// makes GetMethod return null, so the call throws NullReferenceException, and an exception
		/// thrown inside the step arrives wrapped in TargetInvocationException.
		/// </summary>
		private static void Run(string step, params object[] args)
		{
			typeof(GameDatabase).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(GameDatabase.GetInstance(), args);
		}

		[Fact]
		public void AttachLoadsThroughTheEnvironmentsSourceAndStopsWhereTheTablesSay()
		{
			GameImage.Load();
			Source source = new Source { MemoryAddresses = new Layouts() };
			IDataSource chosen = GameEnvironment.GetInstance().DataSource;
			GameEnvironment.GetInstance().DataSource = source;
			// It is set to null so that Assert.Empty below shows the attach created the list anew
			// before it failed.
			GameDatabase.Players = null;

			// The table lookup sizes its key array from the hidden tables (0 slots), so the load
			// stops at its first key, after the lists were emptied.
			Assert.Throws<IndexOutOfRangeException>(() => GameDatabase.GetInstance().Attach(MemoryScanner.GetInstance()));
			// The previous source is put back before the checks below, so a failing check cannot
			// leave this source chosen.
			GameEnvironment.GetInstance().DataSource = chosen;
			// The attach records on the source the loading method it picked, and the test expects
			// TimedLookup.
			Assert.IsType<TimedLookup>(source.SelectedLoadingMethod);
			Assert.Empty(GameDatabase.Players);

			// An asynchronous load finishes whether or not its work stopped.
			ManualResetEventSlim finished = new ManualResetEventSlim();
			EventHandler done = (sender, e) => finished.Set();
			GameDatabase.GetInstance().Complete += done;
			GameDatabase.GetInstance().LoadAsync(source);
			// Wait returns false if Complete has not fired within 10 seconds, which fails the test
			// instead of leaving it hanging.
			Assert.True(finished.Wait(10000));
			// Complete belongs to the shared GameDatabase instance, so the handler is removed
			// before any later load can fire it.
			GameDatabase.GetInstance().Complete -= done;
		}

		[Fact]
		public void PostLoadBuildsEachEmptyLookupListFromTheLoadedClubsAndPlayers()
		{
			GameImage.Load();
			Run("InitializeLists");
			Club club = new Club(0x00412000);
			// The club at 0x00412000 appears twice, yet the checks below expect one nation,
			// stadium, league and so on, while Teams is expected to hold two entries.
			GameDatabase.Clubs = new List<Club> { club, new Club(0x00412000) };
			GameDatabase.Players.Add(new Player(0x00410200));
			GameDatabase.Players.Add(new Player(0x00413000));
			GameDatabase.Languages.Add(new Language(0x00410840));

			Run("PostLoad", MemoryScanner.GetInstance());

			Assert.Equal("Arcadia", Assert.Single(GameDatabase.Nations).Name);
			Assert.Equal("Europa", Assert.Single(GameDatabase.Continents).Name);
			Assert.Equal("Free Movement", Assert.Single(GameDatabase.Agreements).Name);
			Assert.Equal("Broken ankle", Assert.Single(GameDatabase.Injuries).Name);
			Assert.Equal("English", Assert.Single(GameDatabase.Languages).Name);
			Assert.Equal(2, GameDatabase.Teams.Count);
			Assert.Equal("Riverside Park", Assert.Single(GameDatabase.Stadiums).getName());
			Assert.Equal("First Division", Assert.Single(GameDatabase.Leagues).Name);
			Assert.Equal("Port Town", Assert.Single(GameDatabase.Cities).Name);
			Assert.Equal("Coast", Assert.Single(GameDatabase.LocalRegions).Name);
			Assert.Equal("Mild Coastal", Assert.Single(GameDatabase.WeatherConditions).Name);
			Assert.Equal(0x00410000u, Assert.Single(GameDatabase.Agents).Address);

			// With a single team, stadiums and leagues keep what they held.
			Run("InitializeLists");
			GameDatabase.Clubs.Add(club);
			GameDatabase.Teams.Add(club.Teams[0]);
			// Null rather than empty, so that Assert.Null below can show PostLoad neither created
			// nor filled the list.
			GameDatabase.Stadiums = null;
			Run("PostLoad", MemoryScanner.GetInstance());
			Assert.Single(GameDatabase.Teams);
			Assert.Null(GameDatabase.Stadiums);
			Assert.Empty(GameDatabase.Leagues);
		}

		[Fact]
		public void RosterKeyIsTheMostSeenChainKeyWhoseRecordIsValid()
		{
			GameImage.Load();
			MemoryScanner scanner = new MemoryScanner();
			// Under key 8, value 11 is seen twice and value 22 once.
			scanner.ChainsByKey = new Dictionary<int, LinkedList<ValuePair>>
			{
				{ 8, new LinkedList<ValuePair>(new[] { new ValuePair(11, 8), new ValuePair(22, 8), new ValuePair(11, 8) }) }
			};
			RosterLoader loader = new RosterLoader(scanner, new Layouts());
			Dictionary<int, LinkedList<uint>> index = new Dictionary<int, LinkedList<uint>>
			{
				{ 11, new LinkedList<uint>(new uint[] { 0 }) },
				{ 22, new LinkedList<uint>(new uint[] { 0x00412000 }) }
			};
			// addressIndex is set by reflection, so LoadObjects works from this small index
			// instead of one built by a scan.
			typeof(RosterLoader).GetField("addressIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(loader, index);
			MethodInfo load = typeof(RosterLoader).GetMethod("LoadObjects", BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(typeof(Club));

			// 11 is seen more often, but its only address is 0, so its record is not valid and 22,
			// seen once at a real address, is chosen.
			Assert.Equal(22, load.Invoke(loader, new object[] { (short)8, null }));
			// With 1 as the second argument the result is 0, even though 22 qualified in the call
			// above.
			Assert.Equal(0, load.Invoke(loader, new object[] { (short)8, (int?)1 }));
			index[11].AddFirst(0x00412000);
			// Once 11's list starts with a nonzero address, 11 is valid and wins as the more often
			// seen key.
			Assert.Equal(11, load.Invoke(loader, new object[] { (short)8, null }));
			// Key 9 has no chains, so the result is 0.
			Assert.Equal(0, load.Invoke(loader, new object[] { (short)9, null }));
		}
	}
}
