/*
 * Checks currency conversion by a rate and its rounding, and that a game currency record counts as
 * valid only at an address the loaded image fills.
 */
using System;
using FMRTE.Stubs;
using FMRTE_Core.Managers;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class PlacesTests
	{
		[Fact]
		public void CurrencyConvertsBothWaysRoundingTiesToEven()
		{
			var rate = new Currency { Value = 1.25 };
			// 10 * 1.25 = 12.5 ties to the even 12, while 11 * 1.25 = 13.75 rounds to 14.
			Assert.Equal(12.0, Currency.ScaleByRate(10, rate));
			Assert.Equal(14.0, Currency.ScaleByRate(11, rate));
			rate.Value = 4;
			Assert.Equal(2, Currency.DivideByRate(10, rate));
			// 14 / 4 = 3.5 ties to the even 4; the rate of 0 below yields 0 / 0, which is NaN.
			Assert.Equal(4.0, Currency.DivideByRateRounded(14, rate));
			rate.Value = 0;
			Assert.True(double.IsNaN(Currency.DivideByRateRounded(0, rate)));
		}

		[Fact]
		public void GameCurrencyIsValidOnlyWhenLoaded()
		{
			GameImage.Load();
			Assert.True(new GameCurrency(0x00412A00).IsValid());
			Assert.False(new GameCurrency(0x00412B00).IsValid());
		}
	}
}
