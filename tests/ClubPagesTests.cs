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
			// The game's array was read with one link: a second has no room and is added nowhere.
			Assert.False(links.Add(new Affiliation(0x00412DA0), true));
			Assert.Single(links);
			Assert.Equal(0u, FMRTE_Framework.FMRTE.GetGame().ReadUInt(0x004121C4));
			links.Remove(links[0]);
			Assert.Empty(new Club(0x00412000).Affiliations);
			Assert.True(links.Add(new Affiliation(0x00412DA0), true));
			Assert.Equal(new[] { 0x00412DA0u }, new Club(0x00412000).Affiliations.ConvertAll(a => a.Address).ToArray());
			new Club(0x00412000).Affiliations.Add(new Affiliation(0x00412DB0), false);
			Assert.Single(new Club(0x00412000).Affiliations);
		}

		// The notification's club list groups clubs by division; a club with no team has none.
		[Fact]
		public void AClubWithNoTeamHasNoDivision()
		{
			GameImage.Load();
			Assert.Equal("First Division", new Club(0x00412000).Division);
			Assert.Null(new Club(0x00412DC0).Division);
		}

		// The custom kits page keeps its switch in the settings file it names.
		[Fact]
		public void ACustomKitsSwitchIsKeptInTheSettingsFileNamed()
		{
			GameImage.Load();
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kits-" + System.Guid.NewGuid() + ".xml");
			Club club = new Club(0x00412000);
			Assert.False(club.AreCustomKitsAdded(path));
			club.SetCustomKitsAdded(path, true);
			Assert.True(club.AreCustomKitsAdded(path));
			Assert.False(club.AreCustomKitsAdded(path + ".other"));
			club.SetCustomKitsAdded(path, false);
		}
	}
}
