/*
 * Small members that the player editor pages (the personal details, person details, attributes,
 * relations, languages, injuries, team, progress and list pages) call: the slots they share (the
 * relation being edited, the person the language page starts from), casts and getter proxies over
 * the game objects, the list helpers their menus call (shortlists, commands, names, history
 * points), the confirmation dialog helper and the export window; then the parts of those pages
 * that their markup or code names but their code-behind lacks (load, handlers, drawing). Slots stay
 * null until code assigns them; proxies read the member their use implies.
 */
using System;
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed class RelationCache
	{
		internal static Relation Relation;
	}
}

namespace FMRTE_Framework.Infrastructure
{
	/// <summary>
	/// What a page's save gives back when it wrote its record.
	/// </summary>
	internal static class NORVATEC_Return
	{
		internal const string SUCCESS = "SUCCESS";
	}

	/// <summary>
	/// Debug lines of the pages, with the page that wrote them, to the trace log.
	/// </summary>
	internal static class Logger
	{
		internal static void Debug(string message, object source)
		{
			App2.LoggingConfigurator.TraceLogger.Debug(message + " " + source);
		}
	}
}

namespace App2
{
	using System.ComponentModel;
	using System.IO;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Data;
	using FMRTE_Framework.ActionsCenter;
	using FMRTE_Framework.ActionsCenter.XML;
	using FMRTE_Framework.FileIO;

	internal sealed class OfficialAtAddress
	{
		internal static Official FromPointer(uint ptr) => new Official(ptr);
	}

	internal sealed class PersonListHolder
	{
		internal static List<Person> Current;
	}

	internal sealed class RetiredPersonReader
	{
		internal static Person Get(Retire retire) => retire.Person;
	}

	internal sealed class NullContextMenu
	{
		internal static ContextMenu Value;
	}

	internal sealed partial class ShortlistsAndParsedPagesReader
	{
		internal static List<string> Get(FMRTE_Framework.Settings.Config config) => config.Shortlists;
	}

	internal sealed partial class SingletonHolder66
	{
		/// <summary>
		/// Has every editor of the page write its value back.
		/// </summary>
		internal static void setAttributeFromAssociatedUpDownFromLabel(AttributesWindow window, uint id)
		{
			foreach (RelationEditorControl editor in window.attributeGrid.Children)
				editor.setAttributeFromAssociatedUpDown();
		}
	}

	/// <summary>
	/// The player lists' shared actions on their selection: sorting by a clicked header, adding the
	/// selected players to a shortlist file, and running a registered command on them.
	/// </summary>
	internal sealed partial class ListViewHelpers
	{
		internal static void ListView_GridViewColumnHeaderClicked(object sender, RoutedEventArgs e, GridViewColumnHeader lastHeader, ListSortDirection lastDirection, ListView list, out GridViewColumnHeader header, out ListSortDirection direction)
		{
			header = e.OriginalSource as GridViewColumnHeader;
			direction = lastDirection;
			if (header == null || header.Column == null)
			{
				header = lastHeader;
				return;
			}
			direction = header == lastHeader && lastDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			Binding binding = header.Column.DisplayMemberBinding as Binding;
			FilterAndSortListView(binding != null ? binding.Path.Path : header.Column.Header as string, direction, list);
		}

		/// <summary>
		/// Adds the selection to the shortlist file named in the clicked item's Tag.
		/// </summary>
		internal static string MenuPlayerAddToShortList(ListView list, RoutedEventArgs e)
		{
			string file = (e.Source as FrameworkElement)?.Tag as string;
			if (file == null)
				return "";
			PlayerShortlistControl.AddPlayersToShortlist(file, SelectedPlayers(list));
			return file;
		}

		internal static string AddToShortlist(ListView list, RoutedEventArgs e) => MenuPlayerAddToShortList(list, e);

		/// <summary>
		/// Asks for an existing shortlist file and adds the selection to it.
		/// </summary>
		internal static string AddToShortlist(ListView list)
		{
			Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
			if (dialog.ShowDialog() != true)
				return "";
			PlayerShortlistControl.AddPlayersToShortlist(dialog.FileName, SelectedPlayers(list));
			return dialog.FileName;
		}

		internal static string AddToExistingShortlist(ListView list) => AddToShortlist(list);

		internal static string MenuAddToExistingSOrNegotList_Click(ListView list) => AddToShortlist(list);

		/// <summary>
		/// Asks for a new shortlist file, makes it, adds the selection and keeps the file in the
		/// configuration's shortlists.
		/// </summary>
		internal static string AddToNewShortlist(ListView list)
		{
			Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
			if (dialog.ShowDialog() != true)
				return "";
			PlayerShortlistControl.SaveEmptyShortlist(dialog.FileName, Path.GetFileNameWithoutExtension(dialog.FileName));
			PlayerShortlistControl.AddPlayersToShortlist(dialog.FileName, SelectedPlayers(list));
			AppPaths.Configuration.Shortlists.Add(dialog.FileName);
			AppPaths.Configuration.Save();
			return dialog.FileName;
		}

		internal static string MenuAddToNewSOrNegotList_Click(ListView list) => AddToNewShortlist(list);

		/// <summary>
		/// Runs the command named in the clicked item's Tag on each selected record of its kind:
		/// each action of the command sets the member its path names to the action's value.
		/// </summary>
		private static string ApplyCommand(ListView list, RoutedEventArgs e, DestinationType destination)
		{
			return ActionManager.Run((e.Source as FrameworkElement)?.Tag as string, destination, list.SelectedItems.OfType<BaseObject>());
		}

		internal static string ApplyPlayerCommand(ListView list, RoutedEventArgs e) => ApplyCommand(list, e, DestinationType.Player);

		internal static string MenuPlayerApplyCommand(ListView list, RoutedEventArgs e) => ApplyCommand(list, e, DestinationType.Player);

		internal static string ApplyStaffCommand(ListView list, RoutedEventArgs e) => ApplyCommand(list, e, DestinationType.Staff);

		/// <summary>
		/// Copies the selected people's names, one a line.
		/// </summary>
		internal static void CopyNames(ListView list)
		{
			if (list.SelectedItems != null && list.SelectedItems.Count > 0)
				CopyToClipboard(string.Join(Environment.NewLine, list.SelectedItems.OfType<Person>().Select(p => p.Fullname)));
		}

		/// <summary>
		/// Takes a history point of each selected player.
		/// </summary>
		internal static void AddHistoryPoints(ListView list)
		{
			foreach (Player player in list.SelectedItems.OfType<Player>())
				HistoryIO.writeHistoryPoint(player);
		}
	}

	internal sealed partial class PlayerEditorPage
	{
		/// <summary>
		/// Takes the agent at the record's address and fills the fields that save writes back.
		/// </summary>
		public override void load(uint ptr)
		{
			agent = new Agent(ptr);
			currentUid = ptr;
			initNationCombo();
			FirstNameTextBox.Text = agent.first_name;
			LastNameTextBox.Text = agent.last_name;
			CommonNameTextBox.Text = agent.common_name;
			BirthDateTextBox.Text = agent.birth_date.ToString("d", System.Globalization.CultureInfo.CreateSpecificCulture("en-GB"));
			NationComboBox.SelectedValue = agent.nation;
			SecondNationComboBox.SelectedValue = agent.second_nation;
		}

		private void log(string text) => LoggingConfigurator.TraceLogger.Debug(text);

		private void btnChangeFirstName_Click(object sender, RoutedEventArgs e) => FirstNameTextBox.Focus();

		private void btnChangeLastName_Click(object sender, RoutedEventArgs e) => LastNameTextBox.Focus();

		private void btnChangeCommonName_Click(object sender, RoutedEventArgs e) => CommonNameTextBox.Focus();

		/// <summary>
		/// Sorts the list by the clicked header, turning the direction round on a second click.
		/// </summary>
		private void GridViewPlayerColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
		{
			GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
			if (header == null || header.Column == null)
				return;
			sortDirection = header == gridViewPlayerColumnHeader && sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			gridViewPlayerColumnHeader = header;
			FilterListView(header.Column.Header as string, sortDirection, PlayersListView);
		}

		private void listPlayers_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) => MainWindow4.GetInstance().OpenRecord(PlayersListView.SelectedItem);

		private void MenuCopyName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyNames(PlayersListView);

		private void MenuNewHistoryPoint_Click(object sender, RoutedEventArgs e) => ListViewHelpers.AddHistoryPoints(PlayersListView);
	}

	internal sealed partial class PersonDetailsPage
	{
		/// <summary>
		/// Hides the change buttons and starts the city choice from the record's own city.
		/// </summary>
		private void PrepareForm()
		{
			ChangeFirstNameButton.Visibility = System.Windows.Visibility.Hidden;
			ChangeLastNameButton.Visibility = System.Windows.Visibility.Hidden;
			ChangeCommonNameButton.Visibility = System.Windows.Visibility.Hidden;
			ChangeCityButton.Visibility = System.Windows.Visibility.Hidden;
			selectedCity = CurrentRecord.CityOfBirth;
		}

		private void btnChangeFirstName_Click(object sender, RoutedEventArgs e) => FirstNameTextBox.Focus();

		private void btnChangeLastName_Click(object sender, RoutedEventArgs e) => LastNameTextBox.Focus();

		private void btnChangeCommonName_Click(object sender, RoutedEventArgs e) => CommonNameTextBox.Focus();

		/// <summary>
		/// Takes the loaded city whose name is in the box as the city of birth that save writes.
		/// </summary>
		private void btnChangeCity_Click(object sender, RoutedEventArgs e)
		{
			CityOfBirthTextBox.IsReadOnly = !CityOfBirthTextBox.IsReadOnly;
			City city = GameDatabase.Cities.Find(c => c.Name == CityOfBirthTextBox.Text);
			if (city != null)
				selectedCity = city;
		}
	}

	internal sealed partial class PlayerListWindow2
	{
		private void list1_MouseDoubleClick(object sender, MouseButtonEventArgs e) => MainWindow4.GetInstance().OpenRecord(PlayerList.SelectedItem);

		private void MenuCopyName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyNames(PlayerList);

		private void MenuNewHistoryPoint_Click(object sender, RoutedEventArgs e) => ListViewHelpers.AddHistoryPoints(PlayerList);
	}

	internal sealed partial class AttributesWindow
	{
		/// <summary>
		/// One relation editor per relation of the person at the record's address.
		/// </summary>
		public override void load(uint ptr)
		{
			id = ptr;
			ceId2Rel = new Person(ptr).Relations;
			attributeGrid.Children.Clear();
			foreach (Relation relation in ceId2Rel)
			{
				RelationCache.Relation = relation;
				attributeGrid.Children.Add(new RelationEditorControl());
			}
		}

		/// <summary>
		/// The command's parameter is an editor; its sub-type moves one step down or up the list.
		/// </summary>
		private void IncreaseAttribute(object parameter)
		{
			if (parameter is RelationEditorControl editor && editor.SubTypeComboBox.SelectedIndex < editor.SubTypeComboBox.Items.Count - 1)
				editor.SubTypeComboBox.SelectedIndex++;
		}

		private void DecreaseAttribute(object parameter)
		{
			if (parameter is RelationEditorControl editor && editor.SubTypeComboBox.SelectedIndex > 0)
				editor.SubTypeComboBox.SelectedIndex--;
		}
	}

	internal sealed partial class RelationEditorControl
	{
		/// <summary>
		/// Writes the chosen sub-type back to the relation.
		/// </summary>
		internal void setAttributeFromAssociatedUpDown()
		{
			if (SubTypeComboBox.SelectedValue is RelationSubType subType)
				CurrentRelation.SubType = subType;
		}

		/// <summary>
		/// A click on the control shows the relation: its sub-types, with the relation's own
		/// selected, and the record it points at.
		/// </summary>
		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			SetRelevance(searchOnly);
			SubTypeComboBox.SelectedValue = CurrentRelation.SubType;
			IdLabel.Content = CurrentRelation.RelatedObjectId;
			SetRelatedObjectText(CurrentRelation.RelatedObjectId);
		}

		/// <summary>
		/// Changing the object starts from the long list, which begins with Search.
		/// </summary>
		private void btnChangeObject_Click(object sender, RoutedEventArgs e)
		{
			SetRelevance(true);
		}

		private void cmbType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
	}
}

namespace FMRTE_Framework.Data
{
	internal static class Data
	{
		/// <summary>
		/// The city a record has when it has none.
		/// </summary>
		internal static FMRTE_Framework.GameObjects.City City_Empty;
	}
}

namespace FMRTE_Framework.ActionsCenter
{
	internal static partial class ActionManager
	{
		/// <summary>
		/// The registered commands whose actions aim at the given kind of record, by category.
		/// </summary>
		public static Dictionary<string, List<string>> getCommandDict(DestinationType destination) => GetDefinedActions(destination);

		public static Dictionary<string, List<string>> getCommandsTypes(DestinationType destination) => getCommandDict(destination);

		public static Dictionary<string, List<string>> GetCommandGroups(DestinationType destination) => getCommandDict(destination);
	}
}

namespace App2
{
	using System.Linq;
	using System.Linq.Dynamic.Core;

	/// <summary>
	/// Sorting a list view's items by a member named in text, the way the player lists sort by a
	/// clicked header.
	/// </summary>
	internal static class QueryableSorting
	{
		public static IQueryable OrderByDescending(this IQueryable source, string member) => source.OrderBy(member + " descending");
	}
}

namespace FMRTE_GUI.Pages
{
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Shapes;

	internal sealed partial class player_progress
	{
		/// <summary>
		/// Reads the player's history points and draws the grid and the attribute choices.
		/// </summary>
		private void loadHistory(uint ptr, object extra)
		{
			Extra = extra;
			history = new FMRTE_Framework.Others.PlayerProgress(currentP);
			totalHistoryPoints = history.HistoryPoints.Count;
			range = VISIBLE_POINTS;
			initColors();
			displayedLines = new Dictionary<string, Polyline>();
			fontColor = new SolidColorBrush(Colors.Black);
			initPlot();
			updateAttributes();
		}

		/// <summary>
		/// The points shown: VISIBLE_POINTS of them from startIndex, in date order.
		/// </summary>
		private List<Dictionary<string, object>> VisiblePoints() => history.HistoryPoints.OrderBy(p => p.Key).Skip(startIndex).Take(VISIBLE_POINTS).Select(p => p.Value).ToList();

		/// <summary>
		/// One vertical line per point in the background; values run from 0 at the bottom to the
		/// highest value shown at the top.
		/// </summary>
		private void drawPlotGrid(int points)
		{
			backgroundPlot.Children.Clear();
			horizSpace = backgroundPlot.ActualWidth / Math.Max(points, 1);
			double highest = VisiblePoints().SelectMany(p => p.Values).Select(v => Convert.ToDouble(v)).DefaultIfEmpty(1).Max();
			vertSpace = backgroundPlot.ActualHeight / Math.Max(highest, 1);
			for (int i = 0; i < points; i++)
				backgroundPlot.Children.Add(new Line { X1 = i * horizSpace, X2 = i * horizSpace, Y1 = 0, Y2 = backgroundPlot.ActualHeight, Stroke = fontColor, StrokeThickness = 0.5 });
		}

		/// <summary>
		/// Draws (or draws again) the line of one value over the points shown.
		/// </summary>
		private void addPlot(string key, Brush stroke)
		{
			Polyline line;
			if (displayedLines.TryGetValue(key, out line))
				mainPlot.Children.Remove(line);
			line = new Polyline { Stroke = stroke, StrokeThickness = 2 };
			List<Dictionary<string, object>> points = VisiblePoints();
			for (int i = 0; i < points.Count; i++)
				if (points[i].ContainsKey(key))
					line.Points.Add(new Point(i * horizSpace, mainPlot.ActualHeight - Convert.ToDouble(points[i][key]) * vertSpace));
			mainPlot.Children.Add(line);
			displayedLines[key] = line;
		}

		private void updateLines()
		{
			drawPlotGrid(range);
			redrawPlots();
		}

		/// <summary>
		/// One box per value of the last point shown; ticking it draws the value's line, clearing it
		/// takes the line away.
		/// </summary>
		private void updateAttributes()
		{
			gridAttributes.Children.Clear();
			Dictionary<string, object> last = VisiblePoints().LastOrDefault();
			if (last == null)
				return;
			foreach (KeyValuePair<string, object> value in last)
			{
				string key = value.Key;
				CheckBox box = new CheckBox { Content = key + " " + value.Value, IsChecked = displayedLines.ContainsKey(key) };
				box.Checked += (s, e) => addPlot(key, colors[displayedLines.Count % colors.Count]);
				box.Unchecked += (s, e) =>
				{
					Polyline line;
					if (displayedLines.TryGetValue(key, out line))
					{
						mainPlot.Children.Remove(line);
						displayedLines.Remove(key);
					}
				};
				gridAttributes.Children.Add(box);
			}
		}
	}
}

namespace App2
{
	using System.Windows.Controls;

	internal sealed partial class StaffSelectionPage
	{
		/// <summary>
		/// One box per coaching attribute, tagged with its bit number from 1, all cleared.
		/// </summary>
		private void resetSelection()
		{
			staffList.Items.Clear();
			int bit = 1;
			foreach (System.Reflection.PropertyInfo property in typeof(CoachingAttributes).GetProperties())
				if (property.PropertyType == typeof(sbyte))
					staffList.Items.Add(new CheckBox { Content = property.Name, Tag = bit++, IsChecked = false });
		}
	}
}

namespace App2
{
	using System.Linq;
	using System.Windows;

	internal sealed class PlayerEditorPageInitializer
	{
		internal static void Invoke(System.Windows.Markup.IComponentConnector page) => page.InitializeComponent();
	}

	internal sealed partial class PlayerEditorWindow
	{
		/// <summary>
		/// The player's team-mates, and the teams of the player's club.
		/// </summary>
		private void PopulateLists()
		{
			Team team = player.Team;
			playersListBox.ItemsSource = team.Players;
			teamListBox.ItemsSource = team.Club.Teams;
			teamListBox.SelectedItem = team.Club.Teams.FirstOrDefault(t => t == team);
		}

		/// <summary>
		/// Moves the player to the team chosen in the team list.
		/// </summary>
		private void btnAddPlayer_Click(object sender, RoutedEventArgs e)
		{
			if (teamListBox.SelectedItem is Team team)
			{
				player.Team = team;
				PopulateLists();
			}
		}

		private void btnRemPlayer_Click(object sender, RoutedEventArgs e)
		{
		}

		private void btnClone_Click(object sender, RoutedEventArgs e)
		{
		}
	}
}

namespace App2
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;

	internal sealed class InjuryPanelInitializer
	{
		internal static void Invoke(System.Windows.Markup.IComponentConnector page) => page.InitializeComponent();
	}

	internal sealed partial class InjuryNameReader
	{
		internal static string Call(Injury injury) => injury.Name;
	}

	internal sealed class PlayerInjuryTypeReader
	{
		internal static Injury Call(PlayerInjury injury) => injury.Injury;
	}

	internal sealed class InjuryFitReader
	{
		internal static bool Call(PlayerInjury injury) => injury.IsFit;
	}

	internal sealed class InjuryHealedReader
	{
		internal static bool Call(PlayerInjury injury) => injury.IsHealed;
	}

	internal sealed class InjuryNeedsSurgeryReader
	{
		internal static bool Call(PlayerInjury injury) => injury.NeedsSurgery;
	}

	internal sealed class InjuryRehabReader
	{
		internal static bool Call(PlayerInjury injury) => injury.InRehab;
	}

	internal sealed class InjuryFitSetter
	{
		internal static void Call(PlayerInjury injury, bool value) => injury.IsFit = value;
	}

	internal sealed class InjuryHealedSetter
	{
		internal static void Call(PlayerInjury injury, bool value) => injury.IsHealed = value;
	}

	internal sealed class InjuryNeedsSurgerySetter
	{
		internal static void Call(PlayerInjury injury, bool value) => injury.NeedsSurgery = value;
	}

	internal sealed class InjuryInRehabSetter
	{
		internal static void Call(PlayerInjury injury, bool value) => injury.InRehab = value;
	}

	internal sealed class PlayerInjurySetter
	{
		internal static void Call(PlayerInjury injury, Injury newInjury) => injury.SetInjury(newInjury);
	}

	/// <summary>
	/// The pages' texts by name, through the program's text lookup.
	/// </summary>
	internal static class ResourceHelper
	{
		internal static string GetString(string name) => TextFormatter.Normalize(name);
	}

	internal sealed partial class InjuryEditor
	{
		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
		}

		/// <summary>
		/// Offers the game's injuries in a menu under the button; the one picked is the injury that
		/// saving puts on the player.
		/// </summary>
		private void ChooseInjury(Button button)
		{
			ContextMenu menu = new ContextMenu();
			foreach (Injury injury in GameDatabase.Injuries)
			{
				MenuItem item = new MenuItem { Header = injury.Name, Tag = injury };
				item.Click += (s, e) =>
				{
					selectedInjury = (Injury)((MenuItem)s).Tag;
					InjuryNameButton.Content = selectedInjury.Name;
				};
				menu.Items.Add(item);
			}
			button.ContextMenu = menu;
			menu.PlacementTarget = button;
			menu.IsOpen = true;
		}

		private void clkLbl_InjuryName_Click(object sender, RoutedEventArgs e) => ChooseInjury(InjuryNameButton);

		private void btnChangeInjury_Click(object sender, RoutedEventArgs e) => ChooseInjury(ChangeInjuryButton);
	}

	internal sealed partial class PlayerInjuryPage
	{
		/// <summary>
		/// The command's parameter is an injury panel; its injury lasts a day more, or a day less.
		/// </summary>
		private void increaseInjury(object parameter)
		{
			if (parameter is InjuryEditor editor)
				editor.Player.EndDate = editor.Player.EndDate.AddDays(1);
		}

		private void decreaseInjury(object parameter)
		{
			if (parameter is InjuryEditor editor)
				editor.Player.EndDate = editor.Player.EndDate.AddDays(-1);
		}
	}
}

namespace App2
{
	using System.Linq;
	using System.Windows;

	internal sealed class PersonStore
	{
		internal static Person Person;
	}

	/// <summary>
	/// Writes the language page's list back to the person at the address: the list's language
	/// records into the person's array, and the count beside it, where the array has room.
	/// </summary>
	internal static class ASMTool
	{
		internal static void writeInt(LanguageSelectorWindow page, uint person)
		{
			CappedList<LanguageSpoken> languages = page.PlayerLanguages;
			RecordArray.Write(person + Person_SF.SpokenLanguages, person + Person_SF.SpokenLanguageCount, languages.ConvertAll(l => l.Address), languages.Cap);
		}
	}

	internal sealed partial class LanguageSelector
	{
		/// <summary>
		/// Writes the language chosen in the box and the level in the code box to the spoken
		/// language record the selector stands for.
		/// </summary>
		public void Save()
		{
			LanguageSpoken spoken = new LanguageSpoken(Key);
			if (LanguageBox.SelectedItem is Language language)
				spoken.Language = language;
			byte level;
			if (byte.TryParse(CodeBox.Text, out level))
				spoken.Proficiency = level;
		}
	}

	internal sealed partial class LanguageSelectorWindow
	{
		internal CappedList<LanguageSpoken> PlayerLanguages => _playerLanguages;

		/// <summary>
		/// One selector per language the person speaks: its record, its language and its level.
		/// </summary>
		private void AddLanguageGroupsFromXml()
		{
			AttributesGrid.Children.Clear();
			foreach (LanguageSpoken spoken in _playerLanguages)
			{
				LanguageSelector selector = new LanguageSelector(spoken.Address, spoken.Language, spoken.Proficiency);
				selector.Refresh();
				AttributesGrid.Children.Add(selector);
			}
		}

		private void AddLanguage(object parameter)
		{
			AddCheckedLanguages();
			AddLanguageGroupsFromXml();
		}

		/// <summary>
		/// The command's parameter is a selector; its language is taken off the person's list.
		/// </summary>
		private void RemoveLanguage(object parameter)
		{
			if (parameter is LanguageSelector selector)
			{
				_playerLanguages.RemoveAll(l => l.Address == selector.Key);
				ASMTool.writeInt(this, voffset);
				AddLanguageGroupsFromXml();
			}
		}
	}
}

namespace FMRTE_Framework.GameObjects
{
	internal partial class Player
	{
		/// <summary>
		/// Whether the address is that of a loaded player.
		/// </summary>
		public bool CanReproduce() => search(address) != null;
	}
}

namespace App2
{
	using System.ComponentModel;
	using System.IO;
	using System.Linq;
	using System.Linq.Dynamic.Core;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using FMRTE_GUI.Core.WPFListView;

	/// <summary>
	/// The text keys of the club's player list: its menu style, its menu entries and its export
	/// texts, each looked up through the program's text lookup.
	/// </summary>
	internal static class Mt
	{
		internal const string CONTEXT_MENU_KEY = "ContextMenuStyle";
		internal const string DS_COPY_NAME = "CopyName";
		internal const string DS_COPY_ID = "CopyId";
		internal const string DS_ONE_LINE = "DS_ONE_LINE";
		internal const string DS_ADD_TO_HISTORY = "NewHistoryPoint";
		internal const string DS_ADD_TO_NEW_SHORTLIST = "AddToNewShortlist";
		internal const string DS_ADD_TO_EXISTING_SHORTLIST = "AddToExistingShortlist";
		internal const string DS_ADD_TO_SHORTLIST = "AddToShortlist";
		internal const string DS_ADD_TO_FILE = "AddTo";
		internal const string DS_NEW_LINE = "\n";
		internal const string DS_SEND_COMMAND_TO_FM = "Commands";
		internal const string DS_COMMAND = "Apply";
		internal const string DS_SELECT_FOLDER = "DS_SELECT_FOLDER";
		internal const string EXPT_CSV_DS_OUTPUT_FORMAT = "CSV";
		internal const string EXPT_XML_DS_OUTPUT_FORMAT = "XML";
		internal const string DS_NO_DATA_TO_EXPORT = "DS_NO_DATA_TO_EXPORT";
		internal const string DS_PICK_ONE_LINE = "DS_PICK_ONE_LINE";
	}

	internal static class FieldNameSorting
	{
		/// <summary>
		/// The items ordered by the member the field name gives.
		/// </summary>
		public static IQueryable SortByFieldName(this IQueryable source, string fieldName, object args) => source.OrderBy(fieldName);
	}

	internal sealed partial class ListComparerApplier
	{
		/// <summary>
		/// Keeps the comparer that the list's rows are ordered by.
		/// </summary>
		internal static void Call(ListView list, ListViewCustomComparer comparer) => ListComparerHolder.ListComparer = comparer;
	}

	internal sealed class ListKeyConverter
	{
		internal static List<string> Invoke(FMRTE_Framework.Settings.Config config) => config.PlayerColumns;
	}

	/// <summary>
	/// What an export window writes: the players, the folder their files go to, and the text it
	/// shows, which names the format (XML, else text).
	/// </summary>
	internal sealed partial class PlayerExportRequest
	{
		public PlayerExportRequest(List<Player> players, string folder, string description)
		{
			Players = players;
			Folder = folder;
			Description = description;
		}

		public List<Player> Players { get; }

		public string Folder { get; }

		public string Description { get; }

		public bool AsXml => Description.IndexOf("XML", StringComparison.OrdinalIgnoreCase) >= 0;
	}

	/// <summary>
	/// Writes one report file per player of the request into its folder when shown, and tells how
	/// many were written.
	/// </summary>
	internal sealed partial class ExportWindow : Window
	{
		private readonly PlayerExportRequest request;

		public ExportWindow(PlayerExportRequest request)
		{
			InitializeComponent();
			this.request = request;
			DescriptionLabel.Content = request.Description;
			ExportProgress.Maximum = request.Players.Count;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			int written = 0;
			foreach (Player player in request.Players)
			{
				Exception error;
				bool done = request.AsXml
					? player.ExportXmlReport(Path.Combine(request.Folder, player.ID + ".xml"), out error)
					: player.ExportTextReport(Path.Combine(request.Folder, player.ID + ".txt"), out error);
				if (done)
					written++;
				ExportProgress.Value++;
			}
			ResultLabel.Content = written;
		}
	}

	internal sealed partial class PlayerListWindow
	{
		/// <summary>
		/// Shows the matched players in the configured columns (the name, age and abilities when
		/// none are configured yet), with the list's menu.
		/// </summary>
		private void SetPlayerRelatedViewLogic()
		{
			List<string> columns = ListKeyConverter.Invoke(AppPaths.Configuration);
			if (columns.Count == 0)
				columns.AddRange(new[] { "Fullname", "Age", "CurrentAbility", "PotentialAbility" });
			playersGridView.Columns.Clear();
			foreach (string column in columns)
				playersGridView.Columns.Add(new GridViewColumn { Header = TextFormatter.Normalize(column), DisplayMemberBinding = new Binding(column) });
			createPlayerDataGridContextMenu();
			playersList.ItemsSource = m_lstPlayers;
		}

		/// <summary>
		/// Sorts by the clicked column's member, turning the direction round on a second click.
		/// </summary>
		private void GridViewPlayerColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
		{
			GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
			if (header == null || header.Column == null)
				return;
			_lastDirection = header == _lastHeaderClicked && _lastDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			_lastHeaderClicked = header;
			Binding binding = header.Column.DisplayMemberBinding as Binding;
			ApplyColumnSort(binding != null ? binding.Path.Path : header.Column.Header as string, _lastDirection, playersList);
		}

		private void listPlayers_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) => MainWindow4.GetInstance().OpenRecord(playersList.SelectedItem);

		private void MenuCopyName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyNames(playersList);

		private void MenuNewHistoryPoint_Click(object sender, RoutedEventArgs e) => ListViewHelpers.AddHistoryPoints(playersList);
	}
}

namespace FMRTE_Framework.GameObjects
{
	internal partial class Player
	{
		/// <summary>
		/// Whether the player plays for a team of the club with this ID.
		/// </summary>
		public bool isPlayerOrStaff(int clubId)
		{
			uint team = FMRTE.GetGame().ReadUInt(address + Player_SF.Team);
			return team != 0 && new Team(team).Club.ClubId == clubId;
		}
	}
}
