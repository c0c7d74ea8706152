using System.Collections.Generic;
using System.Linq;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;
using Engine = FMRTE_Framework.FMRTE;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class NationPagesTests
	{
		// The prize page's rows, as its load fetches them for a competition: one a final place,
		// first place first; an edit in the grid goes to the game's array.
		[Fact]
		public void PrizeRowsFollowTheFinalPlacesAndAnEditIsWrittenToTheGame()
		{
			GameImage.Load();
			List<LeaguePrize> rows = LeagueProcessor.GetLeaguePrizeMoneyMatrix(Engine.getLeague(0x00412B80));
			Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => r.Rank));
			Assert.Equal(new[] { 500000, 250000, 100000 }, rows.Select(r => r.Prize));

			rows[1].Prize = 300000;
			Assert.Equal(300000, LeagueProcessor.GetLeaguePrizeMoneyMatrix(Engine.getLeague(0x00412B80))[1].Prize);
		}
	}
}
