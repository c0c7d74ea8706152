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
	}
}
