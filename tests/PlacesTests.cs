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
		public void AClubIsReadWithItsTeamsNationAndContinent()
		{
			GameImage.Load();
			var club = new Club(0x00412000);
			Assert.Equal(7, club.ClubId);
			Assert.Equal("Rovers Athletic", club.IdName);
			Assert.Equal("Rovers", club.ToString());
			Team[] teams = club.Teams;
			Assert.Equal(new[] { 71, 72 }, Array.ConvertAll(teams, t => t.ID));
			Assert.Equal(club, teams[1].Club);
			Assert.Equal("Riverside Park", teams[0].Stadium.getName());
			Assert.Null(teams[1].Stadium);
			Assert.Equal("Arcadia", club.Nation.Name);
			Assert.Equal("Europa", club.Nation.Continent.Name);
			Assert.Equal("Free Movement", club.Nation.Agreements[0].Name);
			Assert.Equal(new DateTime(2016, 5, 15), teams[0].Leagues[0].End);

			club.Level = 5;
			Assert.Equal(5u, new Club(0x00412000).Level);
		}

		[Fact]
		public void AStadiumIsReadWithItsStandsCityAndUpgradeSchedule()
		{
			GameImage.Load();
			var stadium = new Stadium(0x00412600);
			StadiumStand[] stands = stadium.Stands;
			Assert.Equal("South Terrace", stands[1].Name);
			Assert.Equal(StadiumStandType.Standing, stands[1].StandType);
			Assert.Equal(new DateTime(1990, 8, 1), stadium.getConstructed());
			Assert.Equal("Coast", stadium.getCity().LocalRegion.Name);
			Assert.Equal(5, stadium.getCity().Weather.ID);
			Assert.Equal("Summer", stadium.getCity().Weather.Seasons[0].Name);
			Assert.Equal("Rovers", stadium.getOwnerClub().Name);
			Assert.Null(stadium.getNearbyStadium());

			var schedule = new StadiumUpgradeSchedule(0x00412900);
			Assert.Equal(new DateTime(2015, 8, 1), schedule.StartDate);
			Assert.Equal(32000u, schedule.Capacity);
			Assert.Equal(stadium, schedule.Stadium);
			Club owner = schedule.Owner;
			Assert.Same(owner, schedule.Owner);

			schedule.EndDate = new DateTime(2016, 6, 30);
			schedule.ClubAddress = 0x00412280;
			stadium.setName("Riverside Road");
			Assert.Equal(new DateTime(2016, 6, 30), new StadiumUpgradeSchedule(0x00412900).EndDate);
			Assert.Equal(0x00412280u, schedule.Owner.Address);
			Assert.Equal("Riverside Road", new Stadium(0x00412600).getName());
		}

		[Fact]
		public void CurrencyConvertsBothWaysRoundingTiesToEven()
		{
			var rate = new Currency { Value = 1.25 };
			Assert.Equal(12.0, Currency.ScaleByRate(10, rate));
			Assert.Equal(14.0, Currency.ScaleByRate(11, rate));
			rate.Value = 4;
			Assert.Equal(2, Currency.DivideByRate(10, rate));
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
