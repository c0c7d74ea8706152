using System.Collections.Generic;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.Core;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class CoefficientTests
	{
		// The coefficient editor's record for a year: found among the continents' yearly records,
		// an edit of its box written to the game.
		[Fact]
		public void AYearsCoefficientComesFromTheContinentAndAnEditIsWrittenToTheGame()
		{
			GameImage.Load();
			GameDatabase.Continents = new List<Continent> { new Continent(0x00412480) };

			EuroCoefficient coefficient = RTEHandler.GetEuroCoefficient(2015);
			Assert.Equal(9.75f, coefficient.Coefficient1);

			coefficient.Coefficient1 = 10.25f;
			Assert.Equal(10.25f, RTEHandler.GetEuroCoefficient(2015).Coefficient1);
		}
	}
}
