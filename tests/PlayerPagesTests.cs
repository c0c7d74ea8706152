using System.ComponentModel;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class PlayerPagesTests
	{
		private const uint TomasAt = 0x00410200, LuisAt = 0x00413000, TeamA = 0x00412200, TeamB = 0x00412280;

		[Fact]
		public void AStandInPlayerIsRatedAtEachGeneralPosition()
		{
			GameImage.Load();
			Scout.GeneralPositions = null;
			var player = new PlayerStatic(new Player(TomasAt));
			PlayerRating striker = Scout.calculateRatings(ref player, EnumPlayerGeneralPositions.strikers);
			Assert.NotNull(Scout.GeneralPositions);
			Assert.Equal(140, striker.Rating);
			Assert.Equal(175, striker.PotentialRating);
			// AMC 15 of 20: three quarters of his ability; the attacking midfield takes the best of AML, AMC, AMR.
			Assert.Equal(105, Scout.calculateRatings(ref player, EnumPlayerGeneralPositions.attacking_midfielders).Rating);
			Assert.Equal(0, Scout.calculateRatings(ref player, EnumPlayerGeneralPositions.goalkeeper).Rating);
		}

		[Fact]
		public void TheRosterRatesAPlayerByHisBestScoutRatingWithoutARatingList()
		{
			// The roster's rating test takes the player's scouting rating, worked out (as Scout
			// rates him) at his best general position; no list of ratings has to be filled first.
			GameImage.Load();
			Player tomas = new Player(TomasAt);
			var copy = new PlayerStatic(tomas);
			Scout.initRandAttrIfNot();
			int best = 0;
			foreach (GeneralPosition general in Scout.GeneralPositions)
				best = System.Math.Max(best, Scout.calculateRatings(ref copy, general.PositionType).Rating);
			Assert.Equal(best > 0, new RosterLoader.Selectors().HasHighRating(tomas));
		}

		[Fact]
		public void ASwapGivesEachPlayerTheOthersTeamInMemory()
		{
			GameImage.Load();
			Player tomas = new Player(TomasAt), luis = new Player(LuisAt);
			Assert.True(new PlayerPair(tomas, luis).Apply());
			Assert.Equal(TeamB, FMRTE_Framework.FMRTE.GetGame().ReadUInt(TomasAt + Player_SF.Team));
			Assert.Equal(TeamA, new Player(LuisAt).Team.Address);
			// Each takes the other's place in his new team's list of players.
			Assert.Equal(LuisAt, FMRTE_Framework.FMRTE.GetGame().ReadUInt(0x00413200));
			Assert.Equal(TomasAt, FMRTE_Framework.FMRTE.GetGame().ReadUInt(0x00413210));
			// Two players of one team: nothing to exchange, nothing reported.
			Assert.False(new PlayerPair(tomas, new Player(TomasAt)).Apply());
			Assert.Equal(TeamB, tomas.Team.Address);
		}

		[Fact]
		public void PlayersSortByTheChosenColumnsInOrder()
		{
			GameImage.Load();
			Player tomas = new Player(TomasAt), luis = new Player(LuisAt);
			var comparer = new PlayerSortComparer();
			Assert.Equal(0, comparer.Compare(tomas, luis));
			// Both best position ratings are 20, so the age column decides: Tomas is the younger.
			comparer.AddSort(StringTable.GetString(42846), ListSortDirection.Ascending);
			Assert.Equal(0, comparer.Compare(tomas, luis));
			comparer.AddSort(StringTable.GetString(42946), ListSortDirection.Ascending);
			Assert.Equal(-1, comparer.Compare(tomas, luis));
			Assert.Equal(1, comparer.Compare(luis, tomas));
			// A row that is not a player falls to the fixed result.
			Assert.Equal(0, comparer.Compare("row", luis));
		}
	}
}
