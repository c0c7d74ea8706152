/*
 * Holds search results for each record type in its own list field and shows them in a tab control,
 * one tab per type, with the result count in each tab header. PopulateTabs stores a typed result
 * list, then RefreshLists rebinds every list and UpdateVisibilityStates hides the empty tabs and
 * selects the first tab that has results. The context-menu builders rebuild a list's menu with
 * copy, shortlist, alert and per-type command entries, and their click handlers pass the list and
 * the event on to ListViewHelpers. Dragging a column in the club, player, staff or nation grid
 * writes the new order to the saved configuration at once, and the export buttons hand the
 * selected players to a modal export window.
 */
namespace App2 {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.ComponentModel;
	using System.Windows.Input;
	using Microsoft.Win32;
	using FMRTE_Framework.GameObjects;
	using System.Windows.Media.Effects;
	using FMRTE_Framework;
	using System.Data;
	using FMRTE_Framework.ActionsCenter;

	/// <summary>
	/// Search results viewer for game objects
	/// </summary>
	internal sealed partial class ScoutingView : UserControl {
		/// <summary>
		/// Raised by PopulateTabs after a result list has been stored and every list rebound; the
		/// delegate takes no arguments.
		/// </summary>
		public delegate void ItemAddedHandler();
		public event ItemAddedHandler EventOnItemAdded;

		/// <summary>
		/// Raised by the two key-click handlers with a uint and char pair read from a
		/// KeyCaptureDialog. The constructor and ResetPlayers set the event to null, which drops
		/// every subscriber.
		/// </summary>
		public delegate void ItemPressedHandler(System.Collections.Generic.KeyValuePair<uint, char> item);
		public event ItemPressedHandler EventOnItemPressed;

		/// <summary>
		/// One list per result type. Null means no search has filled that type, and
		/// UpdateVisibilityStates treats null and empty alike by collapsing the matching tab.
		/// </summary>
		private List<Agent> m_agents;
		private List<City> m_cities;
		private List<Club> m_clubs;
		private List<Nation> m_nations;
		private List<League> m_leagues;
		private List<Player> m_players;
		private List<Staff> m_staff;
		private List<Injury> m_injuries;
		private List<Weather> m_weather;
		private List<Official> m_official;
		private List<Stadium> m_stadiums;
		private List<Award> m_awards;
		private List<MediaSource> m_mediaSources;

		/// <summary>
		/// Created by CreateStaffContextMenu, which attaches their click handlers; they are kept in
		/// fields rather than locals.
		/// </summary>
		private MenuItem contextMenuItemOne;
		private MenuItem contextMenuItemTwo;

		/// <summary>
		/// State for column-header sorting: the last header clicked and the direction applied to
		/// it, which starts as Ascending.
		/// </summary>
		private GridViewColumnHeader m_lastHeaderClicked;
		private ListSortDirection m_lastDirection = ListSortDirection.Ascending;

		/// <summary>
		/// Initializes a new instance of the <see cref="ScoutingView" /> class.
		/// </summary>
		public ScoutingView() {
			// InitializeComponent must run first so that the named tabs, lists and grids exist
			// before LoadSourceLists and the column handlers use them.
			this.InitializeComponent();
			EventOnItemPressed = null;

			// All fields start null, so UpdateVisibilityStates collapses every tab, and the tab
			// control stays collapsed because no tab is visible.
			LoadSourceLists();
			UpdateVisibilityStates();
			ListComparerApplier.Apply(playersList, new PlayerSortComparer());

			// Only these four grids keep their column order. A user dragging a column header
			// raises a Move action on the grid's Columns collection.
			clubsGrid.Columns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ClubColumns_CollectionChanged);
			playersGrid.Columns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(PlayerColumns_CollectionChanged);
			staffGrid.Columns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(StaffColumns_CollectionChanged);
			nationsGrid.Columns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(NationColumns_CollectionChanged);
		}

		/// <summary>
		/// On a drag from index 2 to index 0, OldStartingIndex 2 and NewStartingIndex 0 go to
		/// ListViewHelpers.MoveListItem along with the saved ClubColumnOrder, and the whole
		/// configuration is saved on every move. Add, Remove, Replace and Reset actions are
		/// ignored.
		/// </summary>
		private void ClubColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move) {
				ListViewHelpers.MoveListItem(AppPaths.Configuration.ClubColumnOrder, e.OldStartingIndex, e.NewStartingIndex);
				AppPaths.Configuration.Save();
			}
		}

		/// <summary>
		/// Same rule as the club handler, applied to PlayerColumnOrder.
		/// </summary>
		private void PlayerColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move) {
				ListViewHelpers.MoveListItem(AppPaths.Configuration.PlayerColumnOrder, e.OldStartingIndex, e.NewStartingIndex);
				AppPaths.Configuration.Save();
			}
		}

		/// <summary>
		/// Same rule as the club handler, applied to StaffColumnOrder.
		/// </summary>
		private void StaffColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move) {
				ListViewHelpers.MoveListItem(AppPaths.Configuration.StaffColumnOrder, e.OldStartingIndex, e.NewStartingIndex);
				AppPaths.Configuration.Save();
			}
		}

		/// <summary>
		/// Same rule as the club handler, applied to NationColumnOrder.
		/// </summary>
		private void NationColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move) {
				ListViewHelpers.MoveListItem(AppPaths.Configuration.NationColumnOrder, e.OldStartingIndex, e.NewStartingIndex);
				AppPaths.Configuration.Save();
			}
		}

		/// <summary>
		/// Resets the players list.
		/// </summary>
		public void ResetPlayers() {
			// Clearing the subscribers means a caller must subscribe to EventOnItemPressed again
			// after every reset.
			EventOnItemPressed = null;
			// Only the player field is cleared; the tab's visibility and header count keep their
			// old values until the next refresh.
			m_players = null;
			// ItemsSource is set to null before Items.Clear because WPF throws when Items is
			// changed while an ItemsSource is bound.
			playersList.ItemsSource = null;
			playersList.Items.Clear();
		}

		/// <summary>
		/// Data sources changed.
		/// </summary>
		/// <param name="results">The results.</param>
		public void PopulateTabs<T>(List<T> results) {
            try
            {
				// Dispatch goes by the simple type name of T. A T that matches no case changes no
				// field, yet RefreshLists and EventOnItemAdded still run.
				string arrayTypeName = typeof(T).Name;
				switch (arrayTypeName)
				{
					case "Player":
						// The cast goes through object because C# cannot convert List<T> to
						// List<Player> directly; when T is Player it yields the same list
						// instance. For 37 results the header becomes the normalized Players text
						// followed by " (37)". A null results argument leaves the field null and
						// then throws at results.Count, so the refresh is skipped and the catch
						// reports the error.
						m_players = (object)results as List<Player>;
						playersTab.Header = TextFormatter.Normalize("Players") + " (" + results.Count + ")";
						break;
					case "Club":
						m_clubs = (object)results as List<Club>;
						clubsTab.Header = TextFormatter.Normalize("Clubs") + " (" + results.Count + ")";
						break;
					case "Staff":
						m_staff = (object)results as List<Staff>;
						staffTab.Header = TextFormatter.Normalize("Staff") + " (" + results.Count + ")";
						break;
					case "City":
						m_cities = (object)results as List<City>;
						citiesTab.Header = TextFormatter.Normalize("Cities") + " (" + results.Count + ")";
						break;
					case "Nation":
						m_nations = (object)results as List<Nation>;
						nationsTab.Header = TextFormatter.Normalize("Nations") + " (" + results.Count + ")";
						break;
					case "League":
						m_leagues = (object)results as List<League>;
						leaguesTab.Header = TextFormatter.Normalize("Leagues") + " (" + results.Count + ")";
						break;
					case "Injury":
						m_injuries = (object)results as List<Injury>;
						injuriesTab.Header = TextFormatter.Normalize("Injuries") + " (" + results.Count + ")";
						break;
					case "Weather":
						m_weather = (object)results as List<Weather>;
						weathersTab.Header = TextFormatter.Normalize("Weather") + " (" + results.Count + ")";
						break;
					case "Official":
						m_official = (object)results as List<Official>;
						officialsTab.Header = TextFormatter.Normalize("Officials") + " (" + results.Count + ")";
						break;
					case "Stadium":
						m_stadiums = (object)results as List<Stadium>;
						stadiumsTab.Header = TextFormatter.Normalize("Stadiums") + " (" + results.Count + ")";
						break;
					case "Agent":
						m_agents = (object)results as List<Agent>;
						agentsTab.Header = TextFormatter.Normalize("Agents") + " (" + results.Count + ")";
						break;
					case "Award":
						m_awards = (object)results as List<Award>;
						awardsTab.Header = TextFormatter.Normalize("Awards") + " (" + results.Count + ")";
						break;
					case "MediaSource":
						m_mediaSources = (object)results as List<MediaSource>;
						mediaTab.Header = TextFormatter.Normalize("MediaSources") + " (" + results.Count + ")";
						break;
				}

				// Rebinds every tab, not just the one for T, and recomputes visibility, so a
				// single call can show or hide several tabs.
				RefreshLists();

				// Handlers run only after a successful refresh; an exception thrown inside a
				// handler is caught below and reported as a PopulateTabs failure.
				if (EventOnItemAdded != null)
					EventOnItemAdded();
            }
            catch (Exception e)
            {
				// By the time a failure lands here, the field and header may already hold the new
				// list, because both are set before RefreshLists runs.
				MainWindow4.ReportException(e, e.Message, "PopulateTabs");
				MainWindow4.LogError(e);
			}
		}

		public void OnPlayersLoaded(List<FMRTE_Framework.GameObjects.Player> results)
		{
		}

		/// <summary>
		/// Rebinds every list and updates the tab states.
		/// </summary>
		private void RefreshLists()
		{
			BindPlayersList();
			BindStaffList();
			BindClubsList();
			BindNationsList();
			BindLeaguesList();
			BindAgentsList();
			BindCitiesList();
			BindInjuriesList();
			BindWeatherList();
			BindOfficialsList();
			BindStadiumsList();
			BindAwardsList();
			BindMediaSourcesList();
			// Runs after every bind so it reads the final state of all the result fields.
			UpdateVisibilityStates();
		}

		/// <summary>
		/// Clears the source lists and hides the tabs.
		/// </summary>
		public void LoadSourceLists()
		{
			try
			{
				// Collapsing the whole control hides it until UpdateVisibilityStates finds a tab
				// that holds results.
				mainTabs.Visibility = System.Windows.Visibility.Collapsed;
				m_players = null;
				m_staff = null;
				m_clubs = null;
				m_cities = null;
				m_nations = null;
				m_leagues = null;
				m_injuries = null;
				m_weather = null;
				m_official = null;
				m_stadiums = null;
				m_awards = null;
				m_mediaSources = null;
				m_agents = null;
			}
			catch (Exception ex)
			{
				LoggingConfigurator.ReportLogger.Error(ex);
			}
		}

		/// <summary>
		/// Shows the tabs that hold results and selects the first visible one.
		/// </summary>
		private void UpdateVisibilityStates()
		{
			// A tab is shown only when its list has at least one record, so a search that returns
			// zero clubs hides the Clubs tab instead of showing a count of zero.
			if (m_players == null || m_players.Count == 0)
				playersTab.Visibility = System.Windows.Visibility.Collapsed;
			else playersTab.Visibility = System.Windows.Visibility.Visible;

			if (m_clubs == null || m_clubs.Count == 0)
				clubsTab.Visibility = System.Windows.Visibility.Collapsed;
			else clubsTab.Visibility = System.Windows.Visibility.Visible;

			if (m_staff == null || m_staff.Count == 0)
				staffTab.Visibility = System.Windows.Visibility.Collapsed;
			else staffTab.Visibility = System.Windows.Visibility.Visible;

			if (m_cities == null || m_cities.Count == 0)
				citiesTab.Visibility = System.Windows.Visibility.Collapsed;
			else citiesTab.Visibility = System.Windows.Visibility.Visible;

			if (m_nations == null || m_nations.Count == 0)
				nationsTab.Visibility = System.Windows.Visibility.Collapsed;
			else nationsTab.Visibility = System.Windows.Visibility.Visible;

			if (m_leagues == null || m_leagues.Count == 0)
				leaguesTab.Visibility = System.Windows.Visibility.Collapsed;
			else leaguesTab.Visibility = System.Windows.Visibility.Visible;

			if (m_injuries == null || m_injuries.Count == 0)
				injuriesTab.Visibility = System.Windows.Visibility.Collapsed;
			else injuriesTab.Visibility = System.Windows.Visibility.Visible;

			if (m_weather == null || m_weather.Count == 0)
				weathersTab.Visibility = System.Windows.Visibility.Collapsed;
			else weathersTab.Visibility = System.Windows.Visibility.Visible;

			if (m_official == null || m_official.Count == 0)
				officialsTab.Visibility = System.Windows.Visibility.Collapsed;
			else officialsTab.Visibility = System.Windows.Visibility.Visible;

			if (m_stadiums == null || m_stadiums.Count == 0)
				stadiumsTab.Visibility = System.Windows.Visibility.Collapsed;
			else stadiumsTab.Visibility = System.Windows.Visibility.Visible;

			if (m_agents == null || m_agents.Count == 0)
				agentsTab.Visibility = System.Windows.Visibility.Collapsed;
			else agentsTab.Visibility = System.Windows.Visibility.Visible;

			if (m_awards == null || m_awards.Count == 0)
				awardsTab.Visibility = System.Windows.Visibility.Collapsed;
			else awardsTab.Visibility = System.Windows.Visibility.Visible;

			if (m_mediaSources == null || m_mediaSources.Count == 0)
				mediaTab.Visibility = System.Windows.Visibility.Collapsed;
			else mediaTab.Visibility = System.Windows.Visibility.Visible;

			// The control is collapsed first and made visible only when the loop finds a visible
			// tab, so when every list is empty the whole tab control stays hidden.
			mainTabs.Visibility = System.Windows.Visibility.Collapsed;

			// Tabs are checked in XAML order, so Players is chosen over Clubs when both have
			// results. The first visible tab is selected on every refresh, which moves the user
			// off any tab they had open.
			foreach (System.Windows.Controls.TabItem item in mainTabs.Items)
			{
				if (item.Visibility == System.Windows.Visibility.Visible)
				{
					mainTabs.SelectedItem = item;
					mainTabs.Visibility = System.Windows.Visibility.Visible;
					break;
				}
			}
		}

		private void listPlayers_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
		}

		private void lblText2_Click(object sender, RoutedEventArgs e)
		{
			// Walks up through the parents: the clicked Button must sit directly in a Grid whose
			// parent is a KeyCaptureDialog, or one of the casts throws.
			KeyCaptureDialog item = (KeyCaptureDialog)((Grid)((Button)sender).Parent).Parent;
			// Forwards the dialog's PrimaryKey as a uint and char pair; nothing happens when there
			// are no subscribers.
			if (EventOnItemPressed != null)
				EventOnItemPressed(new KeyValuePair<uint, char>(item.PrimaryKey.Key, item.PrimaryKey.Value));
		}

		private void lblClub_Click(object sender, RoutedEventArgs e)
		{
			// Same parent walk as lblText2_Click, but forwards SecondaryKey instead of PrimaryKey.
			KeyCaptureDialog item = (KeyCaptureDialog)((Grid)((Button)sender).Parent).Parent;
			if (EventOnItemPressed != null)
				EventOnItemPressed(new KeyValuePair<uint, char>(item.SecondaryKey.Key, item.SecondaryKey.Value));
		}

		/// <summary>
		/// Creates the player context menu.
		/// </summary>
		private void CreatePlayerContextMenu()
		{
			// Create context Menu
			this.playersList.ContextMenu = null;

			// A new menu is built on every call, so shortlists and actions added since the
			// previous call appear, and the old items and their handlers go away with the
			// discarded menu.
			this.playersList.ContextMenu = new ContextMenu();

			// FindResource throws when the style key is not found anywhere in the resource lookup
			// chain.
			this.playersList.ContextMenu.Style = ((Style)(FindResource("MaterialDesignMenu")));

			MenuItem pItem = new MenuItem();
			pItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyName_Click));
			pItem.Header = TextFormatter.Normalize("CopyName");
			this.playersList.ContextMenu.Items.Add(pItem);
			this.playersList.ContextMenu.Items.Add(new Separator());

			pItem = new MenuItem();
			pItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyID_Click));
			pItem.Header = TextFormatter.Normalize("CopyID", "ID");
			this.playersList.ContextMenu.Items.Add(pItem);
			this.playersList.ContextMenu.Items.Add(new Separator());

			pItem = new MenuItem();
			pItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuNewHistoryPoint_Click));
			pItem.Header = TextFormatter.Normalize("NewHistoryPoint");
			this.playersList.ContextMenu.Items.Add(pItem);
			this.playersList.ContextMenu.Items.Add(new Separator());

			pItem = new MenuItem();
			pItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToNewShortlist_Click));
			pItem.Header = TextFormatter.Normalize("AddToNewShortlist");
			this.playersList.ContextMenu.Items.Add(pItem);

			pItem = new MenuItem();
			pItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddToExistingShortlist_Click));
			pItem.Header = TextFormatter.Normalize("AddToExistingShortlist");
			this.playersList.ContextMenu.Items.Add(pItem);

			// The shortlist submenu is added only when the configuration lists at least one
			// shortlist file. Each entry's Tag holds its file string, and the click handler
			// receives the clicked item through the routed event args.
			List<string> shortlists = AppPaths.Configuration.Shortlists;
			if (shortlists != null && shortlists.Count > 0)
			{
				pItem = new MenuItem();
				pItem.Header = TextFormatter.Normalize("AddToShortlist");
				this.playersList.ContextMenu.Items.Add(new Separator());

				foreach (string file in shortlists)
				{
					string name = PlayerShortlistControl.ReadShortlistName(file);
					// A file whose name reads back empty gets no entry. If every name is empty,
					// the AddToShortlist submenu is still added with no children.
					if (name != "")
					{
						MenuItem shortlistItem = new MenuItem();
						shortlistItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuPlayerAddToShortList));
						shortlistItem.Header = TextFormatter.Normalize("Shortlist") + " " + name;
						shortlistItem.Tag = file;
						pItem.Items.Add(shortlistItem);
					}
				}

				this.playersList.ContextMenu.Items.Add(pItem);
			}

			// PerformActionManager maps each group name to a list of command strings for the
			// Player destination. Each group becomes a submenu under Global, with one item per
			// command whose Tag holds the raw command.
			var matching = ActionManager.PerformActionManager(DestinationType.Player);
			if (matching.Count > 0)
			{
				MenuItem global = new MenuItem();
				global.Header = TextFormatter.Normalize("Global");

				foreach (string key in matching.Keys)
				{
					List<string> items;
					if (matching.TryGetValue(key, out items))
					{
						MenuItem item = new MenuItem();

						item.Header = key;

						foreach (string command in items)
						{
							MenuItem subitem = new MenuItem();
							// The Play text is joined directly to the command, so command X is
							// shown as the normalized Play text followed by X, with no space
							// added.
							subitem.Header = TextFormatter.Normalize("Play") + command;

							subitem.Tag = command;
							subitem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuPlayerApplyCommand));

							item.Items.Add(subitem);
						}

						global.Items.Add(item);
					}
				}

				// The subscription entries are built only inside this branch, so they appear only
				// when at least one Player action exists.
				MenuItem add = new MenuItem();
				add.Header = TextFormatter.Normalize("Add_Subscriptions");

				MenuItem addSubItem = new MenuItem();
				addSubItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddPlayerSubscription_ContractEnds));
				addSubItem.Header = TextFormatter.Normalize("Add_Subscriptions_ContractDate");
				add.Items.Add(addSubItem);

				addSubItem = new MenuItem();
				addSubItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddPlayerSubscription_NewClubsInterested));
				addSubItem.Header = TextFormatter.Normalize("Add_Subscriptions_Interest");
				add.Items.Add(addSubItem);

				addSubItem = new MenuItem();
				addSubItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddPlayerSubscription_IsUnhappy));
				addSubItem.Header = TextFormatter.Normalize("Add_Subscriptions_Unhappy");
				add.Items.Add(addSubItem);

				addSubItem = new MenuItem();
				addSubItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuAddPlayerSubscription_ReachesPA));
				addSubItem.Header = TextFormatter.Normalize("Add_Subscriptions_PA");
				add.Items.Add(addSubItem);

				// The finished order is copy name, copy ID, history point, new and existing
				// shortlist, the optional per-file shortlist list, then subscriptions, a separator
				// and Global.
				this.playersList.ContextMenu.Items.Add(add);
				this.playersList.ContextMenu.Items.Add(new Separator());
				this.playersList.ContextMenu.Items.Add(global);
			}
		}

		/// <summary>
		/// Menu commands for ApplyCommand
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuStaffApplyCommand(object sender, RoutedEventArgs e)
		{
			// Hands the staff list and the click event to ListViewHelpers; the clicked item's Tag
			// holds the command string set when the menu was built.
			ListViewHelpers.ApplyStaffCommand(staffList, e);
		}

		private void MenuPlayerApplyCommand(object sender, RoutedEventArgs e)
		{
			// Routes a Player command item to ListViewHelpers together with the player list; the
			// command text sits in the clicked item's Tag.
			string cmysCommand = ListViewHelpers.ApplyPlayerCommand(playersList, e);
		}

		/// <summary>
		/// Menu commands for ApplyCommand
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuNationApplyCommand(object sender, RoutedEventArgs e)
		{
			string cmysCommand = ListViewHelpers.ApplyNationCommand(nationsList, e);
		}

		/// <summary>
		/// Menu commands for ApplyCommand
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuClubApplyCommand(object sender, RoutedEventArgs e)
		{
			string cmysCommand = ListViewHelpers.ApplyClubCommand(clubsList, e);
		}

		/// <summary>
		/// Menu commands for ApplyCommand
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuCityApplyCommand(object sender, RoutedEventArgs e)
		{
			string cmysCommand = ListViewHelpers.ApplyCityCommand(citiesList, e);
		}

		private void MenuPlayerAddToShortList(object sender, RoutedEventArgs e)
		{
			// The clicked submenu item carries its shortlist file in Tag, so the event args go
			// along with the player list.
			string cmysCommand = ListViewHelpers.AddToShortlist(playersList, e);
		}

		private void MenuAddToExistingShortlist_Click(object sender, RoutedEventArgs e)
		{
			// The existing-shortlist and new-shortlist actions get only the list, not the event,
			// so they work from its current selection alone.
			string cmysCommand = ListViewHelpers.AddToExistingShortlist(playersList);
		}

		private void MenuAddToNewShortlist_Click(object sender, RoutedEventArgs e)
		{
			string cmysCommand = ListViewHelpers.AddToNewShortlist(playersList);
		}

		private void MenuCopyID_Click(object sender, RoutedEventArgs e)
		{
			// Does nothing when no row is selected. Each selected item is cast to Person, so a row
			// that is not a Person throws while string.Join enumerates. Three players with IDs 10,
			// 42 and 7, in SelectedItems order, are copied as "10, 42, 7".
			if (this.playersList.SelectedItems != null && this.playersList.SelectedItems.Count > 0)
			{
				System.Collections.IList items = this.playersList.SelectedItems;
				var results = items.Cast<Person>();
				string print = string.Join(", ", results.Select(x => x.ID.ToString()));
				ListViewHelpers.CopyToClipboard(print);
			}
		}

		/// <summary>
		/// Creates the staff context menu.
		/// </summary>
		private void CreateStaffContextMenu()
		{
			// Create context Menu
			this.staffList.ContextMenu = null;

			// Rebuilt on every call, the same way as the player menu.
			this.staffList.ContextMenu = new ContextMenu();

			this.staffList.ContextMenu.Style = ((Style)(FindResource("MaterialDesignMenu")));

			MenuItem pItem = new MenuItem();
			pItem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCopyNameStaff_Click));
			pItem.Header = TextFormatter.Normalize("CopyName");
			this.staffList.ContextMenu.Items.Add(pItem);

			// Only the click handlers are attached here; the items are stored in fields.
			contextMenuItemTwo = new MenuItem();
			contextMenuItemTwo.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuSwapNationalJob_Click));

			contextMenuItemOne = new MenuItem();
			contextMenuItemOne.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuSwapClubJob_Click));

			// Uses the same grouping as the player menu, for the Staff destination; when there are
			// no staff actions the menu holds only Copy Name.
			var matching = ActionManager.PerformActionManager(DestinationType.Staff);
			if (matching.Count > 0)
			{
				MenuItem global = new MenuItem();
				global.Header = TextFormatter.Normalize("Global");

				foreach (string key in matching.Keys)
				{
					List<string> items;
					if (matching.TryGetValue(key, out items))
					{
						MenuItem item = new MenuItem();

						item.Header = key;

						foreach (string command in items)
						{
							MenuItem subitem = new MenuItem();
							subitem.Header = TextFormatter.Normalize("Play") + command;

							subitem.Tag = command;
							subitem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuStaffApplyCommand));

							item.Items.Add(subitem);
						}

						global.Items.Add(item);
					}
				}

				// The separator is added only together with Global, so an empty action set leaves
				// no trailing separator.
				this.staffList.ContextMenu.Items.Add(new Separator());
				this.staffList.ContextMenu.Items.Add(global);
			}
		}

		/// <summary>
		/// Performs a sorting operation when a column is pressed
		/// Applies to: Players lists
		/// </summary>
		/// <param name="p_name"></param>
		/// <param name="p_direction"></param>
		/// <param name="p_view"></param>
		public void SortListView(string p_name, ListSortDirection p_direction, ListView p_view)
		{
			try
			{
				// Header text is mapped to a property name: "Current Ability" becomes
				// "CurrentAbility", and a "Potential Ability" click returns before any sort takes
				// place.
				if (p_name.Equals("Current Ability"))
					p_name = "CurrentAbility";
				else if (p_name.Equals("Potential Ability"))
				{
					return;
				}

				// A null name already throws at the first Equals and ends in the catch, so this
				// check only filters out an empty name.
				if (!String.IsNullOrEmpty(p_name))
				{
					// OrderBy gets a sort string such as "CurrentAbility" for ascending or
					// "CurrentAbility DESC" for descending. The sorted result replaces
					// ItemsSource, so each later sort starts from the output of the previous one.
					if (p_direction == System.ComponentModel.ListSortDirection.Ascending)
						p_view.ItemsSource = ItemsFilterApplier.OrderBy(p_view.ItemsSource.AsQueryable(), p_name, new object[0]);
					else
						p_view.ItemsSource = ItemsFilterApplier.OrderBy(p_view.ItemsSource.AsQueryable(), p_name + " DESC", new object[0]);
				}
			}
			catch (Exception e)
			{
				// Failures here are shown in a message box, while ColumnSortPressed only logs
				// them.
				MessageBox.Show(e.Message + Environment.NewLine + e.Source);
			}
		}


		/// <summary>
		/// Performs a sorting operation when a column is pressed
		/// Applies to: Staff, Teams, Cities, Nations
		/// </summary>
		/// <param name="p_name"></param>
		/// <param name="p_direction"></param>
		/// <param name="p_object"></param>
		private void ColumnSortPressed(string p_name, ListSortDirection p_direction, object p_object)
		{
			try
			{
				// The object must be a ListView, or the cast throws and the error is logged. The
				// name is used exactly as given, with no mapping from header text to property
				// name.
				ListView lv = (ListView)p_object;

				if (p_direction == System.ComponentModel.ListSortDirection.Ascending)
					lv.ItemsSource = ItemsFilterApplier.OrderBy(lv.ItemsSource.AsQueryable(), p_name, new object[0]);
				else
					lv.ItemsSource = ItemsFilterApplier.OrderBy(lv.ItemsSource.AsQueryable(), p_name + " DESC", new object[0]);
			}
			catch (Exception e)
			{
				MainWindow4.LogError(e);
			}
		}

		/// <summary>
		/// Button Event: ButtonSelectAll 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelectAllPlayers_Click(object sender, RoutedEventArgs e)
		{
			this.playersList.SelectAll();
		}

		/// <summary>
		/// Button Event: ButtonUnSelectAll 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUnSelectAllPlayers_Click(object sender, RoutedEventArgs e)
		{
			this.playersList.UnselectAll();
		}

		/// <summary>
		/// Button Event: ButtonExportCSV 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExportCSVPlayers_Click(object sender, RoutedEventArgs e)
		{
			int count = 0;

			// Export needs at least one selected row; the count captured here becomes part of the
			// default file name.
			if ((count = playersList.SelectedItems.Count) > 0)
			{
				var dialog = new System.Windows.Forms.FolderBrowserDialog()
				{
					ShowNewFolderButton = true,
					Description = TextFormatter.Normalize("ExportPlayerToLocation", "CSV")
				};

				// A Windows Forms folder dialog is shown from WPF, and only OK continues; Cancel
				// ends the handler.
				var result = dialog.ShowDialog();

				if (result == System.Windows.Forms.DialogResult.OK)
				{
					System.Collections.IList items = this.playersList.SelectedItems;
					// Every selected row must be a Player, or the cast throws when ToList
					// enumerates.
					var results = items.Cast<Player>();

					// With 5 selected players the file name is the normalized ExportPlayer text,
					// then 5, then the normalized CSVFILE text. The export window is modal, so
					// this handler waits until it closes.
					ExportWindow form = new ExportWindow(new PlayerExportRequest(results.ToList(), dialog.SelectedPath, TextFormatter.Normalize("ExportPlayer", "Player") + count + TextFormatter.Normalize("CSVFILE", "CSV")));
					var okayClicked = form.ShowDialog();
				}
			}
			else
			{
				// Shown when no row is selected.
				MessageBoxResult mbr = MessageBox.Show(TextFormatter.Normalize("ExportPlayerSelectAnEntry", "ExportPlayer"));
			}
		}

		/// <summary>
		/// Button Event: Button XML 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExportXMLPlayers_Click(object sender, RoutedEventArgs e)
		{
			int count = 0;

			// Same flow as the CSV export; only the dialog description and the XMLFILE suffix
			// differ.
			if ((count = playersList.SelectedItems.Count) > 0)
			{
				var dialog = new System.Windows.Forms.FolderBrowserDialog()
				{
					ShowNewFolderButton = true,
					Description = TextFormatter.Normalize("ExportPlayerToLocation", "XML")
				};

				var result = dialog.ShowDialog();

				if (result == System.Windows.Forms.DialogResult.OK)
				{
					System.Collections.IList items = this.playersList.SelectedItems;
					var results = items.Cast<Player>();

					ExportWindow form = new ExportWindow(new PlayerExportRequest(results.ToList(), dialog.SelectedPath, TextFormatter.Normalize("ExportPlayer", "Player") + count + TextFormatter.Normalize("XMLFILE", "XML")));
					var okayClicked = form.ShowDialog();
				}
			}
			else
			{
				// Shown when no row is selected, as in the CSV export.
				MessageBox.Show(TextFormatter.Normalize("ExportPlayerSelectAnEntry", "ExportPlayer"));
			}
		}

		/// <summary>
		/// Creates the club's context menu.
		/// </summary>
		private void CreateClubsContextMenu()
		{
			// Unlike the player and staff menus, this one has no fixed items, so it stays empty
			// when there are no Club actions.
			clubsList.ContextMenu = null;
			this.clubsList.ContextMenu = new ContextMenu();

			this.clubsList.ContextMenu.Style = ((Style)(FindResource("MaterialDesignMenu")));

			// Each Club command item routes to MenuClubApplyCommand, with the command string in
			// its Tag.
			var matching = ActionManager.PerformActionManager(DestinationType.Club);
			if (matching.Count > 0)
			{
				MenuItem item = new MenuItem();
				item.Header = TextFormatter.Normalize("Global");

				foreach (string key in matching.Keys)
				{
					List<string> items;
					if (matching.TryGetValue(key, out items))
					{
						MenuItem subitem = new MenuItem();

						subitem.Header = key;

						foreach (string command in items)
						{
							MenuItem commands = new MenuItem();
							commands.Header = TextFormatter.Normalize("Play") + command;
							commands.Tag = command;
							commands.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuClubApplyCommand));

							subitem.Items.Add(commands);
						}

						item.Items.Add(subitem);
					}
				}

				this.clubsList.ContextMenu.Items.Add(item);
			}
		}

		/// <summary>
		/// Creates the city's context menu.
		/// </summary>
		private void CreateCitiesContextMenu()
		{
			citiesList.ContextMenu = null;
			this.citiesList.ContextMenu = new ContextMenu();

			this.citiesList.ContextMenu.Style = ((Style)(FindResource("MaterialDesignMenu")));

			// Same Global grouping for City actions; each command item routes to
			// MenuCityApplyCommand with the command string in its Tag.
			var matching = ActionManager.PerformActionManager(DestinationType.City);
			if (matching.Count > 0)
			{
				MenuItem global = new MenuItem();
				global.Header = TextFormatter.Normalize("Global");

				foreach (string key in matching.Keys)
				{
					List<string> items;
					if (matching.TryGetValue(key, out items))
					{
						MenuItem item = new MenuItem();

						item.Header = key;

						foreach (string command in items)
						{
							MenuItem subitem = new MenuItem();
							subitem.Header = TextFormatter.Normalize("Play") + command;
							subitem.Tag = command;
							subitem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCityApplyCommand));

							item.Items.Add(subitem);
						}

						global.Items.Add(item);
					}
				}

				this.citiesList.ContextMenu.Items.Add(global);
			}
		}

		/// <summary>
		/// Creates the nation's context menu.
		/// </summary>
		private void CreateNationsContextMenu()
		{
			// Rebuilt on every call; the menu stays empty when there are no Nation actions.
			nationsList.ContextMenu = null;
			this.nationsList.ContextMenu = new ContextMenu();

			this.nationsList.ContextMenu.Style = ((Style)(FindResource("MaterialDesignMenu")));

			// Each Nation command item routes to MenuNationApplyCommand, with the command string
			// in its Tag.
			var matching = ActionManager.PerformActionManager(DestinationType.Nation);
			if (matching.Count > 0)
			{
				MenuItem global = new MenuItem();
				global.Header = TextFormatter.Normalize("Global");

				foreach (string key in matching.Keys)
				{
					List<string> items;
					if (matching.TryGetValue(key, out items))
					{
						MenuItem item = new MenuItem();

						item.Header = key;

						foreach (string command in items)
						{
							MenuItem subitem = new MenuItem();
							subitem.Header = TextFormatter.Normalize("Play") + command;
							subitem.Tag = command;
							subitem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuNationApplyCommand));

							item.Items.Add(subitem);
						}

						global.Items.Add(item);
					}
				}

				this.nationsList.ContextMenu.Items.Add(global);
			}
		}

		/// <summary>
		/// Creates the context menu for the columns
		/// </summary>
		private void CreateColumnHeaderContextMenu(ListView lv)
		{
			// Replaces lv's menu with a new one. When the queried destination has actions, they
			// are grouped under Global in the same way as in the other builders.
			lv.ContextMenu = null;
			lv.ContextMenu = new ContextMenu();

			lv.ContextMenu.Style = ((Style)(FindResource("MaterialDesignMenu")));

			var matching = ActionManager.PerformActionManager(DestinationType.City);
			if (matching.Count > 0)
			{
				MenuItem global = new MenuItem();
				global.Header = TextFormatter.Normalize("Global");

				foreach (string key in matching.Keys)
				{
					List<string> items;
					if (matching.TryGetValue(key, out items))
					{
						MenuItem item = new MenuItem();

						item.Header = key;

						foreach (string command in items)
						{
							MenuItem subitem = new MenuItem();
							subitem.Header = TextFormatter.Normalize("Play") + command;
							subitem.Tag = command;
							subitem.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuCityApplyCommand));

							item.Items.Add(subitem);
						}

						global.Items.Add(item);
					}
				}

				lv.ContextMenu.Items.Add(global);
			}
		}
	}
}
