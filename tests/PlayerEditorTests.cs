/*
 * The rules the player editor pages rest on, through the stand-in game: a person's relations and
 * spoken languages read from their lists, a club's players found by their teams, and a history
 * point taken of a player read back by PlayerProgress.
 */
using System;
using System.IO;
using App2;
using FMRTE.Stubs;
using FMRTE_Framework.FileIO;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Others;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class PlayerEditorTests : IDisposable
	{
		// The game's current date, as a load chooses it.
		private readonly ChosenDate date = new ChosenDate();

		public void Dispose() => date.Dispose();

		private const uint TomasAt = 0x00410200, AnaAt = 0x00410000;

		[Fact]
		public void APersonsRelationsAndSpokenLanguagesAreReadFromTheGame()
		{
			GameImage.Load();
			var relations = new Person(TomasAt).Relations;
			Assert.Equal(2, relations.Count);
			Assert.Equal(RelationObjectType.Team, relations[0].RelationObjectType);
			Assert.Equal(RelationSubType.Secondary, relations[0].SubType);
			Assert.Equal(new Team(0x00412200).RelationID, relations[0].RelatedObjectId);
			Assert.Equal(RelationObjectType.Country, relations[1].RelationObjectType);
			Assert.Equal(new Nation(0x00412400).RelationID, relations[1].RelatedObjectId);

			var spoken = new Person(TomasAt).Langs;
			Assert.Equal(new[] { "Norwegian", "English" }, new[] { spoken[0].Language.Name, spoken[1].Language.Name });
			Assert.Equal(new byte[] { 20, 7 }, new[] { spoken[0].Proficiency, spoken[1].Proficiency });
			Assert.Empty(new Person(AnaAt).Langs);
		}

		[Fact]
		public void AClubsPlayerListTakesThePlayersOfItsTeams()
		{
			GameImage.Load();
			Assert.True(new Player(TomasAt).isPlayerOrStaff(7));
			Assert.True(new Player(0x00413000).isPlayerOrStaff(7));
			Assert.False(new Player(TomasAt).isPlayerOrStaff(8));
			Assert.False(new Player(AnaAt).isPlayerOrStaff(0));
		}

		[Fact]
		public void AHistoryPointTakenOfAPlayerIsReadBackByItsProgress()
		{
			GameImage.Load();
			HistoryIO.Folder = Path.Combine(Path.GetTempPath(), "history-" + Guid.NewGuid());
			var player = new Player(TomasAt);
			Assert.Empty(new PlayerProgress(player).HistoryPoints);

			HistoryIO.writeHistoryPoint(player);
			player.CurrentAbility = 150;
			HistoryIO.writeHistoryPoint(player);

			var points = new PlayerProgress(player).HistoryPoints;
			Assert.Single(points);
			Assert.Equal((short)150, points[new DateTime(2015, 7, 1)]["CurrentAbility"]);
			Directory.Delete(HistoryIO.Folder, true);
		}
	}
}
