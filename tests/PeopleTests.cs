/*
 * Tests that records read from the loaded game memory image at fixed addresses give the expected
 * people, players, staff, transfer rows and copies, and that edits through their setters land in
 * that memory. Each test calls GameImage.Load first, so a write made by one test does not leak
 * into the next. The ChosenDate field fixes the game's current date for the ages and dates
 * asserted here, and it is undone in Dispose after every test. One test swaps in a recording
 * memory source to check that no two fields of a record kind overlap, then reloads the image.
 */
using System;
using System.Linq;
using System.Reflection;
using App2;
using FMRTE.GameClasses;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	/// <summary>
	/// xUnit runs the classes of one collection one after another, so tests that load and write the
	/// shared game image never run in parallel.
	/// </summary>
	[Collection("GameImage")]
	public class PeopleTests : IDisposable
	{
		// The game's current date, as a load chooses it.
		private readonly ChosenDate date = new ChosenDate();

		/// <summary>
		/// xUnit builds a new instance for each test and disposes it afterwards, so the date chosen
		/// in the field initializer is undone after every single test.
		/// </summary>
		public void Dispose() => date.Dispose();

		/// <summary>
		/// Addresses of a person record and a player record in the loaded image; PlayerAt is also
		/// used as the base for reading field offsets.
		/// </summary>
		private const uint PersonAt = 0x00410000, PlayerAt = 0x00410200;

		[Fact]
		public void APersonIsReadAndMatchedByAddress()
		{
			GameImage.Load();
			var person = new Person(PersonAt);
			Assert.Equal(101, person.ID);
			Assert.Equal("Ana Ruiz", person.ToString());
			Assert.Equal(new DateTime(1980, 2, 29), person.DateOfBirth);
			Assert.Equal(35, person.Age);
			Assert.True(person.IsValid());
			// Address 0 points at no record, so the same check fails.
			Assert.False(new Person(0).IsValid());
		}

		// What the getters read of a record in zeroed memory: each read's address and width.
		private sealed class Reads : IMemoryImage
		{
			internal readonly System.Collections.Generic.List<Tuple<uint, int>> Seen = new System.Collections.Generic.List<Tuple<uint, int>>();

			/// <summary>
			/// Reports the whole 32-bit address range as the image length.
			/// </summary>
			public long Length => uint.MaxValue;

			public int Read(uint address, byte[] buffer, int count)
			{
				Seen.Add(Tuple.Create(address, count));
				// Reports every requested byte as read but never fills the buffer, so each getter
				// sees zeroed memory while its address and width are still recorded.
				return count;
			}

			/// <summary>
			/// Writes are accepted and dropped, so the image stays zeroed.
			/// </summary>
			public bool Write(uint address, byte[] buffer) => true;
		}

		// A record read as several kinds (a player is a person, a player who is also staff a
		// player, and the person details page reads any of them as an official) holds each field
		// in its own bytes: no two names of its kinds share one. A field is as wide as the widest
		// read those kinds' getters make at its offset (1 byte when none reads it).
		[Fact]
		public void NoTwoFieldsOfARecordShareAnOffset()
		{
			// Kinds shared by both record groups below; they are concatenated with each group,
			// because a player or a staff member is read through these as well.
			Type[] person = { typeof(Person_SF), typeof(PersonalityAttributes_SF), typeof(Official_SF) };
			Type[][] records =
			{
				new[] { typeof(Player_SF), typeof(PlayerStaff_SF), typeof(Positions_SF), typeof(TechnicalAttributes_SF), typeof(MentalAttributes_SF), typeof(PhysicalAttributes_SF), typeof(HiddenAttributes_SF), typeof(GoalKeeperAttributes_SF) },
				new[] { typeof(Staff_SF), typeof(StaffMentalAttributes_SF), typeof(CoachingAttributes_SF), typeof(ChairmanAttributes_SF), typeof(RolesAttributes_SF), typeof(NonTacticalAttributes_SF), typeof(CoachTacticalAttributes_SF) },
			};
			GameImage.Load();
			var reads = new Reads();
			var clashes = new System.Collections.Generic.List<string>();
			// From here every getter reads through Reads instead of the loaded image; the finally
			// block reloads the image to undo this.
			GameEnvironment.Attach(MemoryAccess.CurrentModule, reads);
			try
			{
				foreach (Type[] kinds in records)
				{
					// Cleared for each group, so a width is taken only from reads made by that
					// group's own kinds.
					reads.Seen.Clear();
					foreach (Type kind in person.Concat(kinds))
					{
						// Removing the last three characters drops the "_SF" suffix, turning an
						// offsets type such as Player_SF into its record type, which is built at
						// PlayerAt through its address constructor.
						object record = Activator.CreateInstance(kind.Assembly.GetType(kind.FullName.Remove(kind.FullName.Length - 3)), PlayerAt);
						// Only non-indexed public properties are read. A getter that throws on
						// zeroed memory is skipped, so its offsets fall back to width 1.
						foreach (PropertyInfo property in record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
							try { if (property.GetIndexParameters().Length == 0) property.GetValue(record); } catch (Exception) { }
					}
					// The offsets are the static non-public fields of the offset types, collected
					// from every kind in the group.
					FieldInfo[] fields = person.Concat(kinds).SelectMany(k => k.GetFields(BindingFlags.Static | BindingFlags.NonPublic)).ToArray();
					foreach (FieldInfo field in fields)
					{
						// Convert.ToUInt32 accepts whatever integer type each offset field is
						// declared with.
						uint at = Convert.ToUInt32(field.GetValue(null));
						// The widest read made at this offset decides the field's width; for
						// example, a 4-byte read at offset 0x10 gives width 4, so any other field
						// at 0x10 to 0x13 is a clash. An offset nobody read counts as 1 byte.
						int width = reads.Seen.Where(r => r.Item1 == PlayerAt + at).Select(r => r.Item2).DefaultIfEmpty(1).Max();
						foreach (FieldInfo other in fields)
						{
							uint from = Convert.ToUInt32(other.GetValue(null));
							// Fields are told apart by name only, so a field is never compared
							// with itself, and same-named fields in different kinds are not
							// compared either.
							if (other.Name != field.Name && from >= at && from < at + width)
								clashes.Add(field.DeclaringType.Name + "." + field.Name + " (" + width + " bytes) covers " + other.DeclaringType.Name + "." + other.Name);
						}
					}
				}
				// Two fields at the same offset each cover the other, so one pair can be reported
				// twice; Distinct drops only identical messages.
				Assert.True(clashes.Count == 0, string.Join("; ", clashes.Distinct()));
			}
			finally
			{
				// Reloading puts the normal memory image back after Attach replaced it, even when
				// the assert fails.
				GameImage.Load();
			}
		}

		[Fact]
		public void APlayerIsReadAndAnEditLandsInMemory()
		{
			GameImage.Load();
			var player = new Player(PlayerAt);
			Assert.Equal("Tomi", player.Fullname);
			Assert.Equal(19, player.Age);
			Assert.Equal(140, player.CurrentAbility);
			Assert.Equal(17, player.TechnicalAttributes.Finishing);
			Assert.Equal(-2, player.PersonalityAttributes.Controversy);
			player.MentalAttributes.Workrate = 18;
			player.CurrentAbility = 150;
			// The raw signed byte at the Workrate offset is read directly, which shows that the
			// setter wrote to memory.
			Assert.Equal((sbyte)18, MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(PlayerAt + MentalAttributes_SF.Workrate)));
			// A fresh Player reads from memory again, so the edit is checked in the image rather
			// than in the first object.
			Assert.Equal(150, new Player(PlayerAt).CurrentAbility);
		}

		[Fact]
		public void AStaffMemberAndThePlayersListsAreRead()
		{
			GameImage.Load();
			var staff = new Staff(0x00410600);
			Assert.Equal("Lars Holm", staff.Fullname);
			Assert.Equal(44, staff.Age);
			Assert.Equal(9003u, staff.UniqueId);
			// Job is compared as its underlying number.
			Assert.Equal(4, (int)staff.Job);
			Assert.Equal("Rovers", staff.Team.Club.Name);
			Assert.Equal(18, staff.PersonalityAttributes.Ambition);
			Assert.Equal(new[] { "English" }, Array.ConvertAll(staff.Languages, l => l.Name));

			var player = new Player(PlayerAt);
			Assert.Equal(new[] { "Norwegian", "English" }, Array.ConvertAll(player.Languages, l => l.Name));
			// Assert.Single fails unless exactly one injury is listed, and returns that one.
			var injury = Assert.Single(player.GetPlayerInjuries());
			Assert.Equal("Broken ankle", injury.Injury.Name);
			Assert.Equal(31, injury.Injury.ID);
			Assert.Equal(new DateTime(2015, 8, 1), injury.EndDate);
			Assert.Equal("Ana Ruiz", player.PlayerAgent.Fullname);
		}

		[Fact]
		public void PlayerStaticCopiesEveryGroup()
		{
			GameImage.Load();
			// The copy is built once from the record, and one field is checked from each attribute
			// group it copies.
			var copy = new PlayerStatic(new Player(PlayerAt));
			Assert.Equal(19, copy.Age);
			Assert.Equal(175, copy.PotentialAbility);
			Assert.Equal(20, copy.Positions.ST);
			Assert.Equal(15, copy.Positions.AMC);
			Assert.Equal(14, copy.TechnicalAttributes.Technique);
			Assert.Equal(12, copy.MentalAttributes.Workrate);
			Assert.Equal(20, copy.PhysicalAttributes.RightFoot);
			Assert.Equal(13, copy.HiddenAttributes.Consistency);
			Assert.Equal(3, copy.GoalKeeperAttributes.Throwing);
			Assert.Equal(-2, copy.PersonalityAttributes.Controversy);
		}

		[Fact]
		public void ATransferRowShowsThePlayersDeal()
		{
			GameImage.Load();
			var row = new TransferRow(new Player(PlayerAt));
			Assert.Equal("Tomi", row.DisplayedName);
			Assert.Equal(PlayerAt, row.PlayerAdd);
			Assert.Equal("ROV", row.SellerTeam);
			Assert.Equal("ROV", row.BuyerTeam);
			Assert.Equal(new DateTime(2015, 8, 15), row.Date);
			Assert.Equal(2500000, row.Value);
			Assert.Equal("1", row.TransferType);
			// The row's transfer points back to the same player record the row was built from.
			Assert.Equal(0x00410200u, row.Transfer.Info.Player.Address);
		}

		// The contract form stamps each unhappiness entry with an end date (UnhappinessEndDateSetter).
		[Fact]
		public void AnUnhappinessEndDateIsEditedInPlace()
		{
			GameImage.Load();
			UnhappinessEndDateSetter.Invoke(new PlayerUnhappiness(0x00410A40), new DateTime(2016, 1, 31));
			// A new PlayerUnhappiness reads the date back from memory, so the setter must have
			// written it there.
			Assert.Equal(new DateTime(2016, 1, 31), new PlayerUnhappiness(0x00410A40).EndDate);
		}

		[Fact]
		public void ScoutPersonalityTotalsWeighPositiveAndNegativeTraits()
		{
			var scout = new ScoutPersonalityAttributes { Weight = 2, Trait1 = 3, Trait2 = 4, Trait3 = -5 };
			// Setting the traits does not compute the score; it stays 0 until a compute method is
			// called.
			Assert.Equal(0, scout.PositiveScore);
			// The asserted values fit weight times the sum of the positive traits, (3 + 4) * 2 =
			// 14, and weight times the size of the negative one, 5 * 2 = 10.
			Assert.Equal(14, scout.ComputePositiveScore());
			Assert.Equal(10, scout.ComputeNegativeScore());
		}
	}
}
