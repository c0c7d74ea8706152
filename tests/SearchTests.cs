using System.Collections.Generic;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class SearchTests
	{
		private static readonly List<Club> Clubs = new List<Club> { new Club(0x00412000), new Club(0x00412DC0) };

		// A search worker's pass: text is a pattern matched against the name, ignoring case.
		[Fact]
		public void TextFindsTheRecordsWhoseNameMatches()
		{
			GameImage.Load();
			List<Club> found = ListViewHelpers.FindRecords(Clubs, "wand", club => club.Name, () => false);
			Assert.Equal(new[] { 0x00412DC0u }, found.ConvertAll(c => c.Address).ToArray());
			// Asked to stop, the pass gives nothing for the window to show.
			Assert.Null(ListViewHelpers.FindRecords(Clubs, "wand", club => club.Name, () => true));
		}

		// A whole number finds the record with that Id, not the names that hold the digits.
		[Fact]
		public void ANumberFindsTheRecordWithThatId()
		{
			GameImage.Load();
			List<Club> found = ListViewHelpers.FindRecords(Clubs, "8", club => club.Name + " 8", () => false);
			Assert.Equal(new[] { 0x00412DC0u }, found.ConvertAll(c => c.Address).ToArray());
		}
	}

	public class BulkChangeTests
	{
		// Raising stops at the limit given, else at the top of the value's type.
		[Fact]
		public void ARaiseStopsAtTheLimitOrTheTypesTop()
		{
			Assert.Equal(15, BulkChange.Adjust(12, 3, PlayMode.Raise, null, sbyte.MinValue, sbyte.MaxValue));
			Assert.Equal(20, BulkChange.Adjust(18, 5, PlayMode.Raise, 20, sbyte.MinValue, sbyte.MaxValue));
			Assert.Equal(255, BulkChange.Adjust(250, 10, PlayMode.Raise, null, byte.MinValue, byte.MaxValue));
		}

		// Lowering stops at the limit given as a floor, else at the bottom of the value's type.
		[Fact]
		public void ALowerStopsAtTheFloorOrTheTypesBottom()
		{
			Assert.Equal(9, BulkChange.Adjust(12, 3, PlayMode.Lower, null, sbyte.MinValue, sbyte.MaxValue));
			Assert.Equal(1, BulkChange.Adjust(4, 5, PlayMode.Lower, 1, sbyte.MinValue, sbyte.MaxValue));
			Assert.Equal(0, BulkChange.Adjust(3, 10, PlayMode.Lower, null, byte.MinValue, byte.MaxValue));
		}
	}
}
