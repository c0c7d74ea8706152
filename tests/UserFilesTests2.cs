using System;
using System.IO;
using System.Xml.Serialization;
using App2;
using FMRTE_Core.Managers;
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
			GameEnvironment.Level = 3;
			FavoritesManager manager = new FavoritesManager();
			Assert.True(manager.AddItem(5, "player", "A"));
			manager.AddItem(5, "Player", "B");
			GameEnvironment.Level = 4;
			manager.AddItem(7, "club", "C");

			XmlSerializer serializer = new XmlSerializer(typeof(FavoritesManager));
			StringWriter file = new StringWriter();
			serializer.Serialize(file, manager);
			Assert.Contains("<Savegame id=\"3\">", file.ToString());
			FavoritesManager loaded = (FavoritesManager)serializer.Deserialize(new StringReader(file.ToString()));

			Assert.False(loaded.HasItem(5, "player"));
			Assert.True(loaded.HasItem(7, "CLUB"));
			GameEnvironment.Level = 3;
			Assert.True(loaded.HasItem(5, "PLAYER"));
			Assert.Equal("A", Assert.Single(loaded.GetCurrentSaveFavorites().Items).Name);
			loaded.RemoveItem(5, "player");
			Assert.False(loaded.HasItem(5, "player"));
		}
	}
}
