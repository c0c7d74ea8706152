/*
 * Checks that the game-object members the pages bind to by name read the expected values from the
 * image GameImage.Load attaches, and that a write made through one object can be read back. Each
 * test starts with GameImage.Load and builds its objects from fixed record addresses in that
 * image.
 */
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	/// <summary>
	/// The members the pages bind their boxes to by name, read from the stand-in game and an edit
	/// written back, through the game objects.
	/// </summary>
	[Collection("GameImage")]
	public class BindingsTests
	{
		[Fact]
		public void AStadiumsBoundFieldsAreReadAndWritten()
		{
			GameImage.Load();
			var stadium = new Stadium(0x00412600);
			Assert.Equal("RVP", stadium.LocationCode);
			Assert.Equal(3101, stadium.LocationID);
			Assert.Equal(32500, stadium.CapacityTotal);
			Assert.Equal(412, stadium.LeagueMatchesPlayedTotal);
			Assert.True(stadium.SeasonFirstHosted);
			Assert.False(stadium.OtherMatchesPlayedTotal);

			// The value is written through one object and read through a new Stadium at the same
			// address, so the check shows it reached the image and is not just held by the first
			// object.
			stadium.SerialNo = 78;
			Assert.Equal(78, new Stadium(0x00412600).SerialNo);
			Assert.Equal("Riverside Park", stadium.getName());
		}

		[Fact]
		public void ANationsTransferPreferencesAreListedAndWritten()
		{
			GameImage.Load();
			var nation = new Nation(0x00412400);
			// Assert.Single checks that the list holds exactly one entry and returns it for the
			// field checks below.
			NationTransferPreference toNation = Assert.Single(nation.NationTransferPreferences);
			Assert.Equal(301, toNation.Id);
			Assert.Equal("Arcadia", toNation.Nation.Name);
			Assert.Equal(40, toNation.Percent);
			Assert.Equal(1.5f, toNation.Modifier);
			Assert.Equal(250000, toNation.TransferFee);
			ContinentTransferPreference toContinent = Assert.Single(nation.ContinentTransferPreferences);
			Assert.Equal("Europa", toContinent.Continent.Name);
			Assert.Equal(0.75f, toContinent.Modifier);

			// The edits go through entries that were already fetched and are then read back
			// through the nation's own lists.
			toNation.MaxImmigrationPercent = 20;
			toContinent.Percent = 65;
			Assert.Equal(20, nation.NationTransferPreferences[0].MaxImmigrationPercent);
			Assert.Equal(65, nation.ContinentTransferPreferences[0].Percent);
		}

		[Fact]
		public void AnOfficialsDetailsAreReadAndWritten()
		{
			GameImage.Load();
			var official = new Official(0x0041E100);
			Assert.Equal(181, official.Height);
			Assert.Equal(12, official.goals);
			Assert.Equal(9001, official.OldBettingID);
			Assert.Equal("Referee", official.Description);

			// As with the stadium, the value is read back through a fresh Official at the same
			// address.
			official.isCaptain = 1;
			Assert.Equal(1, new Official(0x0041E100).isCaptain);
			// The watches and actions find an official's members by name: one of each name.
			Assert.NotNull(official.FindProperty("FirstName.Value", out object owner));
			Assert.IsType<NameText>(owner);
		}

		[Fact]
		public void APersonShowsTheRetiredListsColumns()
		{
			GameImage.Load();
			// The retired list's columns come back as text and names: the ID as a string and the
			// nationality as its nation's name.
			var person = new Person(0x00410200);
			Assert.Equal("102", person.ID_String);
			Assert.Equal("Berg", person.Surname);
			Assert.Equal("Arcadia", person.Nationality);
			Assert.Equal(140, person.CA);
		}
	}
}
