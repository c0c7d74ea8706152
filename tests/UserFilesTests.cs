/*
 * Round-trips user files through ActionManager, BackupManager and HotKeyFileWriter, each test
 * working in its own unique temporary path and removing it afterwards.
 */
using System;
using System.IO;
using FMRTE_Framework.ActionsCenter;
using FMRTE_Framework.BackupManager;
using FMRTE_GUI.Pages;
using App2;
using System.Collections.Generic;
using Xunit;

namespace FMRTE.Tests
{
	public class UserFilesTests
	{
		private static string TempFolder()
		{
			// The "N" format gives 32 hex digits without hyphens, so every call names a new folder
			// under the temp directory.
			return Path.Combine(Path.GetTempPath(), "userfiles-" + Guid.NewGuid().ToString("N"));
		}

		[Fact]
		public void ActionGroupIsSavedOnceAndReloadedFromItsFolder()
		{
			string folder = TempFolder();
			// On a fresh folder nothing is loaded, so "swap" is absent before the test adds it.
			ActionManager.LoadActions(folder);
			Assert.False(ActionManager.ContainsKey("swap"));

			ActionList actions = new ActionList();
			actions.Add(ActionManager.buildMenu(DestinationType.Staff, "Ability", "200", ""));
			actions.Add(ActionManager.buildMenu(DestinationType.Club, "Reputation", "", ""));
			Assert.True(ActionManager.AddActionsToMenu("menu", ActionManager.buildMenuGroup("swap", "edit", true, actions)));
			// A second group with the same name "swap" is rejected, so the first group is the one
			// kept.
			Assert.False(ActionManager.AddActionsToMenu("menu", ActionManager.buildMenuGroup("swap", "other", false, new ActionList())));

			// Loading again reads back what AddActionsToMenu stored. The category "edit" comes
			// back upper-cased, and the actions keep their order.
			ActionManager.LoadActions(folder);
			var group = ActionManager.AvailablePresets["swap"];
			Assert.Equal("EDIT", group.Category);
			Assert.True(group.Registered);
			Assert.Equal(2, group.Actions.Count);
			Assert.Equal(DestinationType.Club, group.Actions[1].Destination);
			Assert.Equal("200", group.Actions[0].Value);
			// Recursive delete; it throws if saving never created the folder.
			Directory.Delete(folder, true);
		}

		[Fact]
		public void BackupIsNotMadeWhenInactiveOrSaveIsMissing()
		{
			string folder = TempFolder();
			Directory.CreateDirectory(folder);
			string save = Path.Combine(folder, "career.fm");
			File.WriteAllText(save, "save");

			BackupManager manager = new BackupManager();
			Assert.False(manager.Active);
			// While Active is false, CreateBackup leaves Files empty and adds nothing beside the
			// save file.
			manager.CreateBackup(save, 7);
			Assert.Empty(manager.Files);
			Assert.Single(Directory.GetFileSystemEntries(folder));

			manager.Active = true;
			// Even when active, a save path that does not exist produces no backup.
			manager.CreateBackup(Path.Combine(folder, "missing.fm"), 7);
			Assert.Empty(manager.Files);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void HotKeysAreWrittenAndReadBackAndAMissingFileKeepsTheList()
		{
			string path = TempFolder() + ".xml";
			List<HotKey> saved = new List<HotKey> { new HotKey { KeyModifiers = KeyModifier.Control | KeyModifier.Shift, Command = "swap" } };
			HotKeyFileWriter.Serialize(saved, path);

			// The list starts with one empty entry. After reading it holds only the saved hot key,
			// so Deserialize replaces the contents rather than appending.
			List<HotKey> loaded = new List<HotKey> { new HotKey() };
			HotKeyFileWriter.Deserialize(loaded, path);
			Assert.Single(loaded);
			Assert.Equal(KeyModifier.Control | KeyModifier.Shift, loaded[0].KeyModifiers);
			Assert.Equal("swap", loaded[0].Command);

			// When the file is missing, the list is left as it was.
			HotKeyFileWriter.Deserialize(loaded, path + ".missing");
			Assert.Single(loaded);
			File.Delete(path);
		}
	}
}
