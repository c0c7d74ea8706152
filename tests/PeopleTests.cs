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
	[Collection("GameImage")]
	public class PeopleTests : IDisposable
	{
		// The game's current date, as a load chooses it.
		private readonly ChosenDate date = new ChosenDate();

		public void Dispose() => date.Dispose();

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
			Assert.False(new Person(0).IsValid());
		}

		// A record read as several kinds (a player is a person, a player who is also staff a
		// player, and the person details page reads any of them as an official) holds each field
		// at its own offset: no two names of its kinds share one.
		[Fact]
		public void NoTwoFieldsOfARecordShareAnOffset()
		{
			Type[] person = { typeof(Person_SF), typeof(PersonalityAttributes_SF), typeof(Official_SF) };
			Type[][] records =
			{
				new[] { typeof(Player_SF), typeof(PlayerStaff_SF), typeof(Positions_SF), typeof(TechnicalAttributes_SF), typeof(MentalAttributes_SF), typeof(PhysicalAttributes_SF), typeof(HiddenAttributes_SF), typeof(GoalKeeperAttributes_SF) },
				new[] { typeof(Staff_SF), typeof(StaffMentalAttributes_SF), typeof(CoachingAttributes_SF), typeof(ChairmanAttributes_SF), typeof(RolesAttributes_SF), typeof(NonTacticalAttributes_SF), typeof(CoachTacticalAttributes_SF) },
			};
			foreach (Type[] kinds in records)
			{
				var names = new System.Collections.Generic.Dictionary<uint, string>();
				foreach (Type kind in person.Concat(kinds))
					foreach (FieldInfo field in kind.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
					{
						uint at = Convert.ToUInt32(field.GetValue(null));
						if (names.TryGetValue(at, out string other))
							Assert.True(other == field.Name, kind.Name + "." + field.Name + " lies on " + other);
						names[at] = field.Name;
					}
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
			Assert.Equal((sbyte)18, MemoryAccess.ReadSByte(FlagSetFactory.CreateFlagSetFromUInt(PlayerAt + MentalAttributes_SF.Workrate)));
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
			Assert.Equal(4, (int)staff.Job);
			Assert.Equal("Rovers", staff.Team.Club.Name);
			Assert.Equal(18, staff.PersonalityAttributes.Ambition);
			Assert.Equal(new[] { "English" }, Array.ConvertAll(staff.Languages, l => l.Name));

			var player = new Player(PlayerAt);
			Assert.Equal(new[] { "Norwegian", "English" }, Array.ConvertAll(player.Languages, l => l.Name));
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
			Assert.Equal(0x00410200u, row.Transfer.Info.Player.Address);
		}

		// The contract form stamps each unhappiness entry with an end date (ClockCatalog).
		[Fact]
		public void AnUnhappinessEndDateIsEditedInPlace()
		{
			GameImage.Load();
			ClockCatalog.Invoke(new PlayerUnhappiness(0x00410A40), new DateTime(2016, 1, 31));
			Assert.Equal(new DateTime(2016, 1, 31), new PlayerUnhappiness(0x00410A40).EndDate);
		}

		[Fact]
		public void ScoutPersonalityTotalsWeighPositiveAndNegativeTraits()
		{
			var scout = new ScoutPersonalityAttributes { Weight = 2, Trait1 = 3, Trait2 = 4, Trait3 = -5 };
			Assert.Equal(0, scout.PositiveScore);
			Assert.Equal(14, scout.ComputePositiveScore());
			Assert.Equal(10, scout.ComputeNegativeScore());
		}
	}
}
