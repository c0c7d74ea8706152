/*
 * Checks that Staff.ExchangeJobs swaps job values and team links between two staff members read
 * from fixed addresses, that a second exchange builds on the state left by the first, and that a
 * None choice is refused without changes.
 */
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class StaffPagesTests
	{
		private const uint CoachAt = 0x00410600, SecondCoachAt = 0x00414000, FirstTeamAt = 0x00412200, SecondTeamAt = 0x00412280;

		[Fact]
		public void TheJobExchangeSwapsTeamsAndJobsInMemory()
		{
			GameImage.Load();
			Staff first = new Staff(CoachAt), second = new Staff(SecondCoachAt);
			// First's Job is exchanged with second's Role, so afterwards first holds job 7 and
			// second's role 4, and both sides point at the first team.
			Assert.True(first.ExchangeJobs(second, StaffJobChoice.Job, StaffJobChoice.Role));
			Assert.Equal((JobType)7, first.Job);
			Assert.Equal(FirstTeamAt, first.Team.Address);
			Assert.Equal((JobType)4, second.Role);
			Assert.Equal(FirstTeamAt, second.OtherTeam.Address);
			// This call starts from the state left by the previous exchange, so first moves to the
			// second team.
			Assert.True(first.ExchangeJobs(second, StaffJobChoice.Job, StaffJobChoice.Job));
			Assert.Equal(SecondTeamAt, first.Team.Address);
			Assert.Equal((JobType)2, first.Job);
			Assert.Equal((JobType)7, second.Job);
			// A None choice makes the exchange fail, and first's team stays where it was.
			Assert.False(first.ExchangeJobs(second, StaffJobChoice.None, StaffJobChoice.Job));
			Assert.Equal(SecondTeamAt, first.Team.Address);
		}
	}
}
