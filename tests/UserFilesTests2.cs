/*
 * Checks that favourites, player files and formations survive a write and read, with favourites
 * kept per save game and player data restored into the same object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App2;
using FMRTE_Core.Managers;
using FMRTE.Stubs;
using FMRTE_Framework.FileIO;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class UserFilesTests2
	{
		// Save and Load name AppPaths.SafeBaseDirectory, whose getter shows a WPF message box, so
		// under Mono the file goes through the same XmlSerializer they use.
		[Fact]
		public void FavoritesAreSavedReloadedAndMatchedPerSaveGame()
		{
			// GameEnvironment.Level picks the save game that favourites are filed under, here 3.
			GameEnvironment.Level = 3;
			FavoritesManager manager = new FavoritesManager();
			Assert.True(manager.AddItem(5, "player", "A"));
			// Adding the same id with "Player" in a different case is treated as a duplicate,
			// which is why only "A" remains later.
			manager.AddItem(5, "Player", "B");
			GameEnvironment.Level = 4;
			manager.AddItem(7, "club", "C");

			XmlSerializer serializer = new XmlSerializer(typeof(FavoritesManager));
			StringWriter file = new StringWriter();
			serializer.Serialize(file, manager);
			// Items are grouped under Savegame elements keyed by level.
			Assert.Contains("<Savegame id=\"3\">", file.ToString());
			FavoritesManager loaded = (FavoritesManager)serializer.Deserialize(new StringReader(file.ToString()));

			// At level 4 only the level-4 favourites are visible, so item 5 is not found, while
			// matching on the type ignores case.
			Assert.False(loaded.HasItem(5, "player"));
			Assert.True(loaded.HasItem(7, "CLUB"));
			GameEnvironment.Level = 3;
			Assert.True(loaded.HasItem(5, "PLAYER"));
			Assert.Equal("A", Assert.Single(loaded.GetCurrentSaveFavorites().Items).Name);
			loaded.RemoveItem(5, "player");
			Assert.False(loaded.HasItem(5, "player"));
		}

		[Fact]
		public void APlayerFileIsWrittenAndReadBackIntoThePlayer()
		{
			GameImage.Load();
			// GetTempFileName creates an empty file, which WritePlayerFile then fills.
			string path = Path.GetTempFileName();
			var player = new Player(0x00410200);
			Assert.True(serialize.WritePlayerFile(path, player));
			// These fields are changed after writing so that reading the file back is seen to
			// restore them.
			player.Rat = 1;
			player.TeamID = 2;
			player.Date = new DateTime(2016, 1, 1);

			// ReadPlayerFile loads into the player it is given and returns that same object.
			Assert.Same(player, serialize.ReadPlayerFile(path, player));
			Assert.Equal(71, player.Rat);
			Assert.Equal(9, player.TeamID);
			Assert.Equal(12, player.LocID);
			Assert.Equal(4, player.RecLevel);
			Assert.Equal(new DateTime(2015, 3, 10), player.Date);

			// Ten zero bytes are not accepted as a player file, so the read returns null.
			File.WriteAllBytes(path, new byte[10]);
			Assert.Null(serialize.ReadPlayerFile(path, player));
			File.Delete(path);
		}

		[Fact]
		public void AFormationIsKeptAsXmlAndScoresItsBestTeam()
		{
			GameImage.Load();
			var formation = new Formation { TaticName = "4-4-2" };
			formation.FormationPositions[0] = EnumPlayerPositions.ST;
			formation.FormationPositions[1] = EnumPlayerPositions.AMC;
			var serializer = new XmlSerializer(typeof(Formation));
			var file = new StringWriter();
			serializer.Serialize(file, formation);
			// The XML uses the element name Tatic, and ToString returns the tactic name after
			// reloading.
			Assert.Contains("<Tatic", file.ToString());
			formation = (Formation)serializer.Deserialize(new StringReader(file.ToString()));
			Assert.Equal("4-4-2", formation.ToString());
			Assert.Equal(EnumPlayerPositions.AMC, formation.GetPosition(1));

			var player = new Player(0x00410200);
			// BestTeam pairs a player id with a formation slot, with the same player in slots 0
			// and 1.
			formation.BestTeam.Add(new KeyValuePair<uint, short>(player.PlayerId, 0));
			formation.BestTeam.Add(new KeyValuePair<uint, short>(player.PlayerId, 1));
			Assert.Equal(15, formation.GetPlayerRating(1));
			// A slot with no BestTeam entry rates 0.
			Assert.Equal(0, formation.GetPlayerRating(5));
			var ratings = new Dictionary<uint, List<PlayerPositionalRating>>();
			ratings[player.PlayerId] = new List<PlayerPositionalRating> { player.GetPositionalRating(EnumPlayerPositions.AMC), player.GetPositionalRating(EnumPlayerPositions.ST) };
			// The expected total is 35.0 / 11, compared exactly as a double.
			Assert.Equal(35.0 / 11, formation.calculateTotal(ratings));
		}
	}
}
