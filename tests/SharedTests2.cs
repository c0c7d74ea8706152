/*
 * Tests that attribute values are divided or multiplied by the configured factor with their
 * rounding and signed-byte wrap, and that distance values are scaled by a factor only for unit 0.
 * Each test restores the shared settings it changed.
 */
using App2;
using Xunit;

namespace FMRTE.Tests
{
	public class SharedTests2
	{
		[Fact]
		public void AttributeMathDividesByTheConfiguredFactorAndWrapsOnScale()
		{
			var factor = AppPaths.Configuration.AttributeFactor;
			try
			{
				AppPaths.Configuration.AttributeFactor = 5;
				// 75 / 5 = 15 exactly.
				Assert.Equal((sbyte)15, SignedByteMath.RoundToQuantum(75));
				// 62 / 5 = 12.4 rounds down; 12.5 would round to even.
				Assert.Equal((sbyte)12, SignedByteMath.RoundToQuantum(62));
				// A result not above the floor is replaced by the floor value.
				Assert.Equal((sbyte)0, SignedByteMath.RoundToQuantum(-20));
				// 20 * 5 = 100 fits a signed byte.
				Assert.Equal((sbyte)100, SignedByteMath.Scale(20));
				// 30 * 5 = 150 does not fit a signed byte and wraps.
				Assert.Equal(unchecked((sbyte)150), SignedByteMath.Scale(30));
			}
			finally
			{
				AppPaths.Configuration.AttributeFactor = factor;
			}
		}

		[Fact]
		public void DistanceScalesOnlyForTheMatchingUnitAndRoundsHalfToEven()
		{
			double factor = CurrencyRounding.Factor;
			try
			{
				CurrencyRounding.Factor = 2.5;
				AppPaths.Configuration.DistanceUnit = 0;
				// 4 * 2.5 = 10; 1 * 2.5 = 2.5 ties to the even 2; 5 / 2.5 = 2.
				Assert.Equal(10, CurrencyRounding.ScaleIfEnabled(4));
				Assert.Equal(2, CurrencyRounding.ScaleIfEnabled(1));
				Assert.Equal(2, CurrencyRounding.UnscaleIfEnabled(5));
				AppPaths.Configuration.DistanceUnit = 1;
				// With unit 1 the values pass through unchanged.
				Assert.Equal(4, CurrencyRounding.ScaleIfEnabled(4));
				Assert.Equal(5, CurrencyRounding.UnscaleIfEnabled(5));
			}
			finally
			{
				CurrencyRounding.Factor = factor;
				AppPaths.Configuration.DistanceUnit = 0;
			}
		}
	}
}
