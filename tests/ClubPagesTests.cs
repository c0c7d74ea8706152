using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class ClubPagesTests
	{
		[Fact]
		public void AnAffiliationIsAddedToAClubAndRemovedInTheGame()
		{
			GameImage.Load();
			RecordLinks<Affiliation> links = new Club(0x00412000).Affiliations;
			Assert.Equal(new[] { 401 }, links.ConvertAll(a => a.ID).ToArray());
			links.Add(new Affiliation(0x00412DA0), true);
			Assert.Equal(new[] { 0x00412D80u, 0x00412DA0u }, new Club(0x00412000).Affiliations.ConvertAll(a => a.Address).ToArray());
			links.Remove(links[0]);
			Assert.Equal(new[] { 0x00412DA0u }, new Club(0x00412000).Affiliations.ConvertAll(a => a.Address).ToArray());
			new Club(0x00412000).Affiliations.Add(new Affiliation(0x00412DB0), false);
			Assert.Single(new Club(0x00412000).Affiliations);
		}

		[Fact]
		public void AWageContributionChangesSideFromYourClubToFoe()
		{
			GameImage.Load();
			var parent = new Club(0x00412000);
			var contribution = new WageContribution(0x00412D40);
			// YourClub: the contribution's club is the parent club and the foo club the other side.
			Assert.Equal(parent.getLink(), contribution.getClub().getLink());
			Club other = contribution.getFooClub();
			Assert.Equal("Wanderers", other.getName());
			// Foe swaps them, as SaveChanges does.
			contribution.setClub(other);
			contribution.setFooClub(parent);
			var read = new WageContribution(0x00412D40);
			Assert.NotEqual(parent.getLink(), read.getClub().getLink());
			Assert.Equal("Wanderers", read.getClub().getName());
			Assert.Equal("Rovers", read.getFooClub().getName());
		}
	}
}
