using System;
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
			Assert.True(BaseObjectComparer.IsDifferentObject(null, BaseObjectHolder.Value));
			Assert.True(BaseObject.IsSameValue(person, BaseObjectHolder.Value));
			Assert.False(BaseObject.IsSameValue(person, new Person(PersonAt)));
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

		[Fact]
		public void ANameAnUnhappinessAndATacticFamiliarityAreEditedInPlace()
		{
			GameImage.Load();
			MemoryAccess.WriteString(FlagSetFactory.CreateFlagSetFromUInt(0x00410A00), "Smith", 6);
			var name = new PersonName(0x00410A00);
			name.PaddedName = "Li";
			Assert.Equal("Li   ", name.PaddedName);

			var unhappiness = new PlayerUnhappiness(0x00410A40);
			unhappiness.EndDate = new DateTime(2016, 1, 31);
			Assert.Equal(new DateTime(2016, 1, 31), new PlayerUnhappiness(0x00410A40).EndDate);
			unhappiness.Type = UnhappinessType.MissionDelayed;
			Assert.Equal(UnhappinessType.MissionDelayed, new PlayerUnhappiness(0x00410A40).Type);

			new TacticFamiliarity(0x00410A80, 0x20).Mentality = 15;
			Assert.Equal(15, MemoryAccess.ReadMemoryByte(FlagSetFactory.CreateFlagSetFromUInt((uint)(0x00410AA0 + ConfigValues3.ConfigByte02))));
			Assert.Equal(0, new TacticFamiliarity(0x00410A80, 0).Mentality);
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
