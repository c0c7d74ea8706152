/*
 * Tests player export to text and XML and import back from XML, money formatting in the configured
 * currency, saving and loading of the settings file, and hot keys that run stored presets. Each
 * test that changes the shared configuration, settings file or game image puts it back in a
 * finally block, because later tests read the same state.
 */
using System.Collections.Generic;
using System.IO;
using App2;
using FMRTE.Stubs;
using FMRTE_Core.Managers;
using FMRTE_Framework.ActionsCenter;
using FMRTE_Framework.GameObjects;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class SettingsTests
	{
		private const uint PlayerAt = 0x00410200;

		[Fact]
		public void APlayerIsExportedToTextAndXmlAndTheXmlImportedBack()
		{
			GameImage.Load();
			var player = new Player(PlayerAt);
			string text = Path.GetTempFileName(), xml = Path.GetTempFileName();
			// The error returned by the export becomes the assert message when it fails.
			Assert.True(player.ExportTextReport(text, out var error), error?.ToString());
			Assert.Contains("Dynasty Information", File.ReadAllText(text));
			Assert.True(player.ExportXmlReport(xml, out error), error?.ToString());
			Assert.Contains("<TechnicalAttributes>", File.ReadAllText(xml));
			player.TechnicalAttributes.Finishing = 5;
			// Importing the XML written before the edit overwrites the 5 set above, so a fresh
			// read gives the exported 17 again.
			Assert.True(player.ImportXmlReport(xml, out error), error?.ToString());
			Assert.Equal(17, new Player(PlayerAt).TechnicalAttributes.Finishing);
			File.Delete(text);
			File.Delete(xml);
		}

		[Fact]
		public void MoneyIsShownInTheChosenCurrencyWithItsLabel()
		{
			var config = AppPaths.Configuration;
			var before = config.Currency;
			config.Currency = new Currency { Symbol = "Q", Value = 2.5 };
			try
			{
				// 10 at a rate of 2.5 gives 25.
				Assert.Equal(25, CurrencyHelper.ConvertToCurrency(10));
				Assert.Equal("Q", CurrencyHelper.FormatValue());
				// The wage unit's suffix is the untranslated default text (hidden table: "42226").
				Assert.Equal("Q" + StringTable.Get(16705) + StringTable.Get(42226), CurrencyHelper.FormatValue(true));
			}
			finally
			{
				config.Currency = before;
			}
		}

		[Fact]
		public void TheSettingsAreSavedAndLoadedBackAndWithNoneTheCurrencyLabelLoadsThem()
		{
			var config = AppPaths.Configuration;
			var before = config.Currency;
			string path = AppPaths.SettingsFilePath;
			// The existing settings file is kept byte for byte so the finally block can restore
			// it, or delete the file when none existed.
			byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
			try
			{
				config.Currency = new Currency { Symbol = "Q", Value = 2.5 };
				config.Save();
				Assert.Equal(2.5, ConfigFileLoader.LoadConfig().Currency.Value);
				// With no settings file the load gives a new Config; the label with no settings loads.
				File.Delete(path);
				Assert.Null(ConfigFileLoader.LoadConfig().Currency);
				// With the configuration cleared, formatting money must load the settings itself,
				// as the NotNull check then shows.
				AppPaths.Configuration = null;
				CurrencyHelper.FormatValue(true);
				Assert.NotNull(AppPaths.Configuration);
			}
			finally
			{
				AppPaths.Configuration = config;
				config.Currency = before;
				if (kept != null)
					File.WriteAllBytes(path, kept);
				else
					File.Delete(path);
			}
		}

		[Fact]
		public void AHotKeyRunsItsPresetOnTheOpenRecord()
		{
			GameImage.Load();
			Player open = new Player(PlayerAt), other = new Player(0x00413000);
			// A random file name means no actions file exists, so only the menu built below is
			// present.
			ActionManager.LoadActions(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
			var actions = new ActionList { ActionManager.buildMenu(DestinationType.Player, "Health", "100", "") };
			ActionManager.AddActionsToMenu("menu", ActionManager.buildMenuGroup("heal", "cat", true, actions));
			// As the main window gives it: the record of its open tab.
			ActionManager.OpenRecords = () => new BaseObject[] { open };
			try
			{
				// A command with no matching preset changes nothing, so the health stays at its
				// loaded value of 96.
				HotKeyStorage.OnHotKeyPressed(new HotKey { Command = "other" });
				Assert.Equal(96, new Player(PlayerAt).Health);
				HotKeyStorage.OnHotKeyPressed(new HotKey { Command = "heal" });
				Assert.Equal(100, new Player(PlayerAt).Health);
				// The preset only touches records that OpenRecords returns, so the other player
				// keeps its health.
				Assert.NotEqual(100, other.Health);
			}
			finally
			{
				ActionManager.OpenRecords = null;
				GameImage.Load();
			}
		}
	}
}
