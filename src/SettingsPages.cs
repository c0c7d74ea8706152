/*
 * The members that the settings pages and the main window's theme loading call and that their
 * files lack: the shortcut editor's change notice and its add and remove buttons, the language
 * page's choice of language file, and the main window's keeping of the theme it loads.
 */
using System.ComponentModel;
using System.IO;
using System.Windows;

namespace App2
{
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
		/// The language at that place in the page's list becomes the configuration's language; a
		/// place past the list's end chooses none.
		/// </summary>
		private static void SetLangFile(int index, LanguagePage page)
		{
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
			Resources.MergedDictionaries.Clear();
			Resources.MergedDictionaries.Add(theme);
		}
	}
}
