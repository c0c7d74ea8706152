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
		public void APlayerIsRatedByTheGeneralPositionsWeights()
		{
			GameImage.Load();
			Scout.GeneralPositions = null;
			var player = new PlayerStatic(new Player(TomasAt));
			// Nothing weighted yet: no rating.
			Assert.Equal(0, Scout.calculateRatings(ref player, EnumPlayerGeneralPositions.strikers).Rating);
			// The weights as the general position page writes them: finishing three times, pace once.
			GeneralPosition striker = Scout.GeneralPositions.Find(g => g.PositionType == EnumPlayerGeneralPositions.strikers);
			striker.TechnicalAttributes.Finishing = 3;
			striker.PhysicalAttributes.Pace = 1;
			// Tomas: finishing 17, pace 16, ability 140 of a potential 175.
			PlayerRating rating = Scout.calculateRatings(ref player, EnumPlayerGeneralPositions.strikers);
			Assert.Equal((3 * 17 + 16) / 4, rating.Rating);
			Assert.Equal(16 * 175 / 140, rating.PotentialRating);
			Scout.GeneralPositions = null;
		}

		// The general position page's save keeps Scout's list in the positions file; with no list
		// yet (the next start), Scout reads those weights back.
		[Fact]
		public void SavedGeneralPositionsAreReadBackAtTheNextStart()
		{
			Scout.GeneralPositions = null;
			Scout.initRandAttrIfNot();
			Scout.GeneralPositions.Find(g => g.PositionType == EnumPlayerGeneralPositions.strikers).TechnicalAttributes.Finishing = 3;
			try
			{
				Assert.True(GeneralPositionsFileSaver.Invoke());
				Scout.GeneralPositions = null;
				Scout.initRandAttrIfNot();
				Assert.Equal((sbyte)3, Scout.GeneralPositions.Find(g => g.PositionType == EnumPlayerGeneralPositions.strikers).TechnicalAttributes.Finishing);
			}
			finally
			{
				System.IO.File.Delete(Scout.PositionsFilePath);
				Scout.GeneralPositions = null;
			}
		}

		[Fact]
		public void TheRosterRatesAPlayerByHisBestScoutRatingWithoutARatingList()
		{
			// The roster's rating test takes the player's scouting rating, worked out (as Scout
			// rates him) at his best general position; no list of ratings has to be filled first.
			GameImage.Load();
			Scout.GeneralPositions = null;
			Player tomas = new Player(TomasAt);
			Assert.False(new RosterLoader.Selectors().HasHighRating(tomas));
			// Weighted only at the last general position (strikers): his best rating is above 0.
			Scout.GeneralPositions.Find(g => g.PositionType == EnumPlayerGeneralPositions.strikers).TechnicalAttributes.Finishing = 1;
			Assert.True(new RosterLoader.Selectors().HasHighRating(tomas));
			Scout.GeneralPositions = null;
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
