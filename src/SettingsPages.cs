/*
 * The members that the settings pages and the main window's theme loading call and that their
 * files lack: the settings page's loading from the configuration and saving back, its language
 * files (the one reading of the languages folder, which every language page asks) and skin
 * files, its skin choice and currency label, the update check it starts, the shortcut editor's
 * change notice and its add and remove buttons, the ignore-list page's trees and lists, the
 * language page's choice of language file, the league colour page's stage choice and results
 * grid, the language slot's click, the grid columns' attached sort details, and the main
 * window's keeping of the theme it loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using FMRTE_Framework.Settings;

namespace App2
{
	internal sealed partial class SettingsWindow
	{
		public override void load(uint ptr)
		{
			InitComboDistUtils();
			InitComboStrings();
			LangCollection.Clear();
			foreach (LanguageInfo info in ReadLanguageFiles(ReadLanguageInfo))
				LangCollection.Add(info);
			FillLanguageCmb();
			string skins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FixedDirs.css);
			SkinComboBox.ItemsSource = Directory.Exists(skins) ? Directory.GetFiles(skins) : new string[0];
			Clear();
			Clear_Action();
			FillCurrencyText();
		}

		/// <summary>
		/// The chosen distance unit, wage unit and language are kept with the configuration.
		/// </summary>
		public override string save()
		{
			Config config = AppPaths.Configuration;
			if (DistanceComboBox.SelectedValue is EnumDistance distance)
				config.DistanceUnit = (int)distance;
			if (WagesComboBox.SelectedValue is EnumWages wages)
				config.WageUnit = (int)wages;
			if (LangComboBox.SelectedValue is string language)
				config.Language = Path.GetFileName(language);
			StateHolderHundredSeven.Invoke(config);
			return FMRTE_Framework.Infrastructure.NORVATEC_Return.SUCCESS;
		}

		/// <summary>
		/// The chosen skin file becomes the current skin, its details are shown, and the main
		/// window takes its theme (ApplyTheme reads the current skin's name).
		/// </summary>
		private void cmbSkin_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (SkinComboBox.SelectedValue is string file)
			{
				SkinHolder.CurrentSkin = ReadSkinXml(file);
				if (SkinHolder.CurrentSkin != null)
					FillSkinText(SkinHolder.CurrentSkin);
				MainWindow4.GetInstance().ApplyTheme();
			}
		}

		/// <summary>
		/// The currency button shows the chosen currency's label.
		/// </summary>
		private void FillCurrencyText()
		{
			CurrencyManagerButton.Content = CurrencyHelper.FormatValue(true);
		}

		/// <summary>
		/// Each file of the languages folder that this page's language box names, read by the
		/// reader of the page asking; files it cannot read (null) are left out.
		/// </summary>
		internal static List<T> ReadLanguageFiles<T>(Func<string, T> read) where T : class
		{
			List<T> infos = new List<T>();
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(167467));
			if (Directory.Exists(folder))
			{
				foreach (string file in Directory.GetFiles(folder))
				{
					T info = read(file);
					if (info != null)
						infos.Add(info);
				}
			}
			return infos;
		}

		/// <summary>
		/// A language file's details, read as the language selection page reads them: after the
		/// first language element, each later element's value attribute, the name element being
		/// the one this page's language box shows; null without that element or on a read error.
		/// </summary>
		private static LanguageInfo ReadLanguageInfo(string file)
		{
			try
			{
				using (XmlTextReader reader = new XmlTextReader(file) { XmlResolver = null })
				{
					LanguageInfo info = null;
					while (reader.Read())
					{
						if (reader.NodeType != XmlNodeType.Element)
							continue;
						if (info == null)
						{
							if (reader.Name == StringTable.Get(108414))
								info = new LanguageInfo { FileName = file };
							continue;
						}
						string value = reader.GetAttribute(StringTable.Get(15230));
						if (reader.Name == StringTable.Get(108431)) info.Author = value;
						else if (reader.Name == StringTable.Get(50803)) info.Version = value;
						else if (reader.Name == StringTable.Get(108452)) info.Contact = value;
						else if (reader.Name == StringTable.Get(108467)) info.LangName = value;
						else if (reader.Name == StringTable.Get(108484)) info.Description = value;
					}
					return info;
				}
			}
			catch (Exception ex)
			{
				LoggingConfigurator.ReportLogger.Error(ex);
				return null;
			}
		}
	}

	internal static partial class ShellLauncher
	{
		/// <summary>
		/// Asks the online service (at its address) for the newest version and keeps its answer,
		/// and when the check ran, with the configuration; a refused or failed check keeps only
		/// the time. The page given, if any, then shows the new state. The main window's start
		/// calls it Run, the tray menu Launch.
		/// </summary>
		internal static void RunUpdateCheck(bool refresh, IToggleable page)
		{
			Config config = AppPaths.Configuration;
			try
			{
				config.LatestVersion = new ApiClient().Get(string.Empty).ToString();
			}
			catch (Exception ex)
			{
				LoggingConfigurator.ReportLogger.Error(ex);
			}
			config.LastUpdateCheck = DateTime.Now;
			StateHolderHundredSeven.Invoke(config);
			page?.SetFlags(refresh, false);
		}

		internal static void Run(bool refresh, IToggleable page) => RunUpdateCheck(refresh, page);

		internal static void Launch(bool refresh, IToggleable page) => RunUpdateCheck(refresh, page);
	}

	internal sealed partial class IgnoreListPage
	{
		/// <summary>
		/// One tree item per language file in the languages folder (the folder the settings page
		/// names), showing its name and carrying its details as Tag.
		/// </summary>
		private void PopulateLanguageTree()
		{
			AvailableTree.Items.Clear();
			SelectedList.Items.Clear();
			LangCollection.Clear();
			foreach (LanguageInfo info in SettingsWindow.ReadLanguageFiles<LanguageInfo>(ReadLanguageInfo))
			{
				LangCollection.Add(info);
				AvailableTree.Items.Add(new TreeViewItem { Header = info.LangName, Tag = info });
			}
		}

		/// <summary>
		/// One tree item per staff member loaded from the game.
		/// </summary>
		private void PopulateStaffTree()
		{
			StaffAvailableTree.Items.Clear();
			StaffSelectedList.Items.Clear();
			if (GameDatabase.Staff == null)
				return;
			foreach (FMRTE_Framework.GameObjects.Staff staff in GameDatabase.Staff)
				StaffAvailableTree.Items.Add(new TreeViewItem { Header = staff.ToString(), Tag = staff });
		}

		/// <summary>
		/// The names shown in the list, in its order.
		/// </summary>
		private List<string> BuildIgnoreList(ListBox list)
		{
			List<string> names = new List<string>();
			foreach (ListBoxItem item in list.Items)
				names.Add(item.Content?.ToString());
			return names;
		}

		/// <summary>
		/// Each kept name, in its order, moves the tree item showing it into the list, as Add
		/// would move it.
		/// </summary>
		private void RestoreIgnoreList(List<string> names, ListBox list, TreeView tree)
		{
			foreach (string name in names)
			{
				foreach (TreeViewItem treeItem in tree.Items)
				{
					if (treeItem.Visibility == System.Windows.Visibility.Visible && treeItem.Header?.ToString() == name)
					{
						treeItem.IsSelected = true;
						AddToIgnoreList(tree, list);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Undoes AddToIgnoreList: the selected list item goes and the tree item carrying the
		/// same Tag is shown again.
		/// </summary>
		private void RemoveFromIgnoreList(TreeView tree, ListBox list)
		{
			ListBoxItem listItem = list.SelectedItem as ListBoxItem;
			if (listItem == null)
				return;
			list.Items.Remove(listItem);
			foreach (TreeViewItem treeItem in tree.Items)
			{
				if (treeItem.Tag == listItem.Tag)
					treeItem.Visibility = System.Windows.Visibility.Visible;
			}
		}
	}

	internal sealed partial class ColorSettingsPage
	{
		private void cmbSelectStage_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			cmbSelectStage_SelectionChanged(StageComboBox.SelectedValue as byte?);
		}

		/// <summary>
		/// Sets up the results grid's columns and lists the page's rows (LISTA_TESTES). The league
		/// holds no rows per stage, only its current stage, so the stage chosen (none: the current
		/// one) leaves the rows as they are.
		/// </summary>
		private void cmbSelectStage_SelectionChanged(byte? stage)
		{
			SetupColumnsDataGrid(ResultsGrid);
			ResultsGrid.ItemsSource = LISTA_TESTES;
		}
	}

	internal sealed partial class LanguageSelector
	{
		/// <summary>
		/// A click on a slot that may be edited lists the languages and selects its own.
		/// </summary>
		private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			if (!IsReadOnly)
				Refresh();
		}
	}

	/// <summary>
	/// What a grid column is sorted by and whether it shows the sort arrow, set on the columns the
	/// pages build.
	/// </summary>
	internal static class GridProperties
	{
		public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.RegisterAttached("PropertyName", typeof(string), typeof(GridProperties), new PropertyMetadata(null));

		public static readonly DependencyProperty ShowSortGlyphProperty = DependencyProperty.RegisterAttached("ShowSortGlyph", typeof(bool), typeof(GridProperties), new PropertyMetadata(false));
	}

	internal sealed partial class ListViewHelpers
	{
		/// <summary>
		/// The save trace, under the name the colour settings page calls it by.
		/// </summary>
		internal static void saveclick(int id, PageBase page) => FMRTE_Framework.FMRTE.FlagPageAsSaved(id, page);
	}

	internal sealed partial class HotKeyEditorPage
	{
		private void OnPropertyChanged(string name)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// A new shortcut joins the edited list and is selected; like every edit it is kept only
		/// when the page is saved.
		/// </summary>
		private void btnAddHotKey_Click(object sender, RoutedEventArgs e)
		{
			HotKey hotKey = new HotKey();
			HotKeys.Add(hotKey);
			SelectedHotKey = hotKey;
		}

		private void btnRmvHotKey_Click(object sender, RoutedEventArgs e)
		{
			if (SelectedHotKey != null)
				HotKeys.Remove(SelectedHotKey);
		}
	}

	internal sealed partial class LanguagePage
	{
		/// <summary>
		/// Lists the language files of the languages folder (the folder the settings page names)
		/// on the page; the one at that place becomes the configuration's language, and a place
		/// past the list's end chooses none.
		/// </summary>
		private static void SetLangFile(int index, LanguagePage page)
		{
			page.LangCollection.Clear();
			foreach (LanguageInfo info in SettingsWindow.ReadLanguageFiles<LanguageInfo>(page.ReadLangData))
				page.LangCollection.Add(info);
			if (index >= 0 && index < page.LangCollection.Count)
				AppPaths.Configuration.Language = Path.GetFileName(page.LangCollection[index].FileName);
		}
	}

	internal sealed partial class MainWindow4
	{
		/// <summary>
		/// The window keeps the theme it loads among its own resources, in place of the one before.
		/// </summary>
		private void RegisterThemeDictionary(ResourceDictionary theme)
		{
			if (registeredTheme != null)
				Resources.MergedDictionaries.Remove(registeredTheme);
			registeredTheme = theme;
			Resources.MergedDictionaries.Add(theme);
		}

		private ResourceDictionary registeredTheme;
	}
}
