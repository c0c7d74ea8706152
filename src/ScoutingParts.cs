/*
 * The members the search results view (ScoutingView) and the shortlist control call but do not
 * hold. ScoutingView: each result list is bound to its list view (the player, club, nation and
 * city lists also get their context menus, the staff list builds its own when opened), a column
 * header click sorts the list by that column (ascending first, reversed on a second click of the
 * same header), the copy entries put the selected names on the clipboard, and a double-click
 * opens the record in the main window (as in the shortlist control), the history-point entry
 * takes one of each selected player (as in the shortlist control), and the subscription entries
 * subscribe the selected players to a player subscription (NotificationTemplate.ForPlayers). The shortlist
 * control: it builds its elements when made, its list is refreshed from the loaded shortlist
 * (whose file becomes the last one read, which its menus act on), its progress events are raised
 * to the progress window, the Load button picks a shortlist file and loads it, and a saved file
 * gets the current time as its last change. The progress window (ExportWindow) starts the
 * reporter's work when shown, follows its progress and closes when it completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using FMRTE_Framework.GameObjects;
using Microsoft.Win32;

namespace App2
{
	internal sealed partial class ScoutingView
	{
		private void BindPlayersList()
		{
			playersList.ItemsSource = m_players;
			if (m_players != null && m_players.Count > 0)
				CreatePlayerContextMenu();
		}

		private void BindStaffList() => staffList.ItemsSource = m_staff;

		private void BindClubsList()
		{
			clubsList.ItemsSource = m_clubs;
			if (m_clubs != null && m_clubs.Count > 0)
				CreateClubsContextMenu();
		}

		private void BindNationsList()
		{
			nationsList.ItemsSource = m_nations;
			if (m_nations != null && m_nations.Count > 0)
				CreateNationsContextMenu();
		}

		private void BindCitiesList()
		{
			citiesList.ItemsSource = m_cities;
			if (m_cities != null && m_cities.Count > 0)
				CreateCitiesContextMenu();
		}

		private void BindLeaguesList() => leaguesList.ItemsSource = m_leagues;

		private void BindAgentsList() => agentsList.ItemsSource = m_agents;

		private void BindInjuriesList() => injuriesList.ItemsSource = m_injuries;

		private void BindWeatherList() => weathersList.ItemsSource = m_weather;

		private void BindOfficialsList() => officialsList.ItemsSource = m_official;

		private void BindStadiumsList() => stadiumsList.ItemsSource = m_stadiums;

		private void BindAwardsList() => awardsList.ItemsSource = m_awards;

		private void BindMediaSourcesList() => mediaList.ItemsSource = m_mediaSources;

		private void listStaff_ContextMenuOpening(object sender, ContextMenuEventArgs e) => CreateStaffContextMenu();

		private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
		{
			string column;
			if (ListViewHelpers.NextSort(e, ref m_lastHeaderClicked, ref m_lastDirection, out column))
				ColumnSortPressed(column, m_lastDirection, sender);
		}

		private void GridViewPlayerColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
		{
			string column;
			if (ListViewHelpers.NextSort(e, ref m_lastHeaderClicked, ref m_lastDirection, out column))
				SortListView(column, m_lastDirection, playersList);
		}

		private void MenuCopyName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyNames(playersList);

		private void MenuCopyNameStaff_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyNames(staffList);

		private void listPlayers_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if ((sender as ListView)?.SelectedItem is BaseObject record)
				MainWindow4.GetInstance().OpenRecord(record);
		}

		private void MenuNewHistoryPoint_Click(object sender, RoutedEventArgs e) => ListViewHelpers.AddHistoryPoints(playersList);

		// The job swap entries are kept in fields and never put on a menu: they do nothing yet.
		private void MenuSwapNationalJob_Click(object sender, RoutedEventArgs e)
		{
		}

		private void MenuSwapClubJob_Click(object sender, RoutedEventArgs e)
		{
		}

		// The subscription entries each subscribe the selected players to one player
		// subscription, a watch per player. The contract's end date is a date, and a watch
		// compares whole numbers only (ValueWatch.ConvertToInt), so that entry adds none.
		private void MenuAddPlayerSubscription_ContractEnds(object sender, RoutedEventArgs e)
		{
		}

		private void MenuAddPlayerSubscription_NewClubsInterested(object sender, RoutedEventArgs e) => SubscribeSelectedPlayers("InterestIDCount", FMRTE_GUI.Pages.NotificationManager.ValueChangeType.HasIncreased, player => 0);

		private void MenuAddPlayerSubscription_IsUnhappy(object sender, RoutedEventArgs e) => SubscribeSelectedPlayers("Contract.UnhappinessCount", FMRTE_GUI.Pages.NotificationManager.ValueChangeType.GreaterThan, player => 1);

		private void MenuAddPlayerSubscription_ReachesPA(object sender, RoutedEventArgs e) => SubscribeSelectedPlayers("CurrentAbility", FMRTE_GUI.Pages.NotificationManager.ValueChangeType.GreaterThan, player => (int)player.PotentialAbility);

		private void SubscribeSelectedPlayers(string path, FMRTE_GUI.Pages.NotificationManager.ValueChangeType changeType, Func<Player, object> desired)
		{
			if (playersList.SelectedItems.Count > 0)
				SubscriptionManager.GetInstance().Subscribe(NotificationTemplate.ForPlayers(playersList.SelectedItems.OfType<Player>(), path, changeType, desired));
		}
	}

	internal sealed partial class PlayerShortlistControl
	{
		public PlayerShortlistControl()
		{
			InitializeComponent();
		}

		private void RefreshList()
		{
			playersListView.ItemsSource = _shortlist;
			BuildContextMenu();
			if (_shortlist != null && AppPaths.Configuration.LastParsedPages.Count > 0)
				UpdatePlayersGroupHeader(null);
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			AppPaths.Configuration.LastParsedPages.Remove(_filename);
			AppPaths.Configuration.LastParsedPages.Add(_filename);
			RefreshList();
			Complete?.Invoke(this, EventArgs.Empty);
		}

		private void RaiseProgressChanged(EventArgs e) => ProgressChanged?.Invoke(this, e);

		private void RaiseProgressTotalChanged(EventArgs e) => ProgressTotalChanged?.Invoke(this, e);

		private void RaiseProgressIndeterminateChanged(EventArgs e) => ProgressIndeterminateChanged?.Invoke(this, e);

		private static void ChangeLastModificationDate(string filename) => File.SetLastWriteTime(filename, DateTime.Now);

		private void btnSelectAll_Click(object sender, RoutedEventArgs e) => playersListView.SelectAll();

		private void btnLoad_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == true)
			{
				SelectSource(dialog.FileName);
			}
		}

		private void MenuCopyName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyNames(playersListView);

		private void listPlayers_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if ((sender as ListView)?.SelectedItem is BaseObject record)
				MainWindow4.GetInstance().OpenRecord(record);
		}

		private void MenuNewHistoryPoint_Click(object sender, RoutedEventArgs e) => ListViewHelpers.AddHistoryPoints(playersListView);
	}

	/// <summary>
	/// Shows a reporter's progress: its title, a bar and the current step's text. It starts the
	/// reporter's work once shown and closes itself when the work completes.
	/// </summary>
	internal sealed partial class ExportWindow : Window
	{
		private readonly IProgressReporter reporter;
		private readonly ProgressBar bar = new ProgressBar { Height = 20 };
		private readonly TextBlock text = new TextBlock();

		public ExportWindow(IProgressReporter reporter)
		{
			this.reporter = reporter;
			Title = reporter.Title;
			Width = 400;
			SizeToContent = SizeToContent.Height;
			StackPanel panel = new StackPanel();
			panel.Children.Add(bar);
			panel.Children.Add(text);
			Content = panel;
			reporter.ProgressChanged += (s, e) => Dispatcher.BeginInvoke(new Action(ShowProgress));
			reporter.ProgressTotalChanged += (s, e) => Dispatcher.BeginInvoke(new Action(ShowProgress));
			reporter.ProgressIndeterminateChanged += (s, e) => Dispatcher.BeginInvoke(new Action(ShowProgress));
			reporter.Complete += (s, e) => Dispatcher.BeginInvoke(new Action(Close));
			ContentRendered += (s, e) => reporter.Cancel();
		}

		private void ShowProgress()
		{
			bar.IsIndeterminate = reporter.Indeterminate;
			bar.Maximum = reporter.Total;
			bar.Value = reporter.Current;
			text.Text = reporter.CurrentText;
		}
	}

	internal sealed partial class ListComparerApplier
	{
		/// <summary>
		/// Keeps the comparer as the shared list comparer and sorts the list's view with it where
		/// that view takes a comparer.
		/// </summary>
		internal static void Apply(ListView list, FMRTE_GUI.Core.WPFListView.ListViewCustomComparer comparer)
		{
			ListComparerHolder.ListComparer = comparer;
			if (CollectionViewSource.GetDefaultView(list.ItemsSource ?? list.Items) is ListCollectionView view)
				view.CustomSort = comparer;
		}
	}

	internal sealed partial class ListViewHelpers
	{
		/// <summary>
		/// From a click on a column header: the column to sort by (the header's text) and the
		/// direction, ascending for a new header and reversed for the header clicked last.
		/// </summary>
		internal static bool NextSort(RoutedEventArgs e, ref GridViewColumnHeader last, ref ListSortDirection direction, out string column)
		{
			column = null;
			GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
			if (header == null || header.Role == GridViewColumnHeaderRole.Padding || header.Column == null)
				return false;
			direction = header == last && direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			last = header;
			column = header.Column.Header as string;
			return !string.IsNullOrEmpty(column);
		}

		internal static void DefaultListView_GridViewColumnHeaderClicked(object sender, RoutedEventArgs e, GridViewColumnHeader lastHeader, ListSortDirection lastDirection, ListView view, out GridViewColumnHeader header, out ListSortDirection direction)
		{
			header = lastHeader;
			direction = lastDirection;
			string column;
			if (NextSort(e, ref header, ref direction, out column) && view.ItemsSource != null)
				view.ItemsSource = (IEnumerable)ItemsFilterApplier.OrderBy(view.ItemsSource.AsQueryable(), direction == ListSortDirection.Ascending ? column : column + " DESC");
		}

		internal static string AddSelectionToShortlist(ListView list, RoutedEventArgs e) => AddToShortlist(list, e);

		internal static string AddSelectionToNewShortlist(ListView list) => AddToNewShortlist(list);

		internal static string AddSelectionToExistingShortlist(ListView list) => AddToExistingShortlist(list);

		internal static string ApplyCommandToSelection(ListView list, RoutedEventArgs e) => ApplyCommand(list, e, FMRTE_Framework.ActionsCenter.DestinationType.Player);

		internal static string ApplyClubCommand(ListView list, RoutedEventArgs e) => ApplyCommand(list, e, FMRTE_Framework.ActionsCenter.DestinationType.Club);

		internal static string ApplyNationCommand(ListView list, RoutedEventArgs e) => ApplyCommand(list, e, FMRTE_Framework.ActionsCenter.DestinationType.Nation);

		internal static string ApplyCityCommand(ListView list, RoutedEventArgs e) => ApplyCommand(list, e, FMRTE_Framework.ActionsCenter.DestinationType.City);
	}
}

namespace FMRTE_Framework.ActionsCenter
{
	internal static partial class ActionManager
	{
		/// <summary>
		/// The action groups that act on the given kind of record, their commands listed under
		/// their category.
		/// </summary>
		public static Dictionary<string, List<string>> GetDefinedActions(DestinationType destination)
		{
			Dictionary<string, List<string>> byCategory = new Dictionary<string, List<string>>();
			foreach (XML.ActionManagerExporter group in presets.Values)
			{
				if (group.Actions == null || !group.Actions.Exists(action => action.Destination == destination))
					continue;
				string category = group.Category ?? "";
				if (!byCategory.ContainsKey(category))
					byCategory.Add(category, new List<string>());
				byCategory[category].Add(group.Command);
			}
			return byCategory;
		}

		public static Dictionary<string, List<string>> PerformActionManager(DestinationType destination) => GetDefinedActions(destination);
	}
}
