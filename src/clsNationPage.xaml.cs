/*
 * Builds a page's whole control tree in code and fills its selection lists for one nation.
 * InitializeComponent stacks a details panel, three grouped panels, a team grid and a favourites
 * toggle into one root, wiring the team, stadium and favourites handlers. OnLoaded takes the
 * current nation from NationHolder into TargetNation, which the favourites handler and BindTeams
 * both read, so they need the page to have loaded first. PopulateComboBoxes stores key/value items
 * so each box shows text while SelectedValue yields the key. BindTeams lists the nation's teams
 * and selects the first, which runs the team selection handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using FMRTE_Core.Managers;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Providers;

namespace App2
{
  internal sealed partial class NationSettingsPage : PageBase
  {
    #region Properties
    /// <summary>
    /// Assigned only in OnLoaded, and dereferenced without a null check by btnFavorites_Changed and
    /// BindTeams.
    /// </summary>
    private FMRTE_Framework.GameObjects.Nation TargetNation;
    /// <summary>
    /// BindTeams resets this to null on every rebuild, and no other line here gives it a value.
    /// </summary>
    private FMRTE_Framework.GameObjects.Team selectedTeam = null;

    internal override System.Int32 TrackId
    {
      get
      {
        return 100848;
      }
    }
    #endregion

    #region Controls
    internal NationSettingsPage PageRoot;
    internal Label TitleLabel;
    internal TextBox NameTextBox;
    internal TextBox CapitalTextBox;
    internal TextBox PopulationTextBox;
    internal TextBox AreaTextBox;
    internal TextBox GdpTextBox;
    internal TextBox ReputationTextBox;
    internal TextBox StrengthTextBox;
    internal Label PopulationLabel;
    internal ComboBox ContinentComboBox;
    internal ComboBox ImportanceComboBox;
    internal ComboBox DevelopmentComboBox;
    internal Label DevelopmentLabel;
    internal TextBox StadiumNameTextBox;
    internal ComboBox NationalityComboBox;
    internal TextBox ForeignNameTextBox;
    internal TextBox FoundedYearTextBox;
    internal TextBox CoachTextBox;
    internal TextBox SquadSizeTextBox;
    internal TextBox BudgetTextBox;
    internal TextBox WageTextBox;
    internal TextBox ManagerTextBox;
    internal GroupBox DevelopmentGroupBox;
    internal StackPanel DevelopmentPanel;
    internal GroupBox ImportanceGroupBox;
    internal StackPanel ImportancePanel;
    internal GroupBox NationalityGroupBox;
    internal StackPanel NationalityPanel;
    internal GroupBox TeamGroupBox;
    internal Grid TeamGrid;
    internal ComboBox TeamComboBox;
    internal TextBox TeamSearchTextBox;
    internal Button StadiumNameButton;
    internal Button ChangeStadiumButton;
    internal CheckBox FavoriteCheckBox;
    internal GroupBox FavoritesGroupBox;
    internal Grid FavoritesGrid;
    internal ToggleButton FavoriteToggleButton;
    #endregion

    public NationSettingsPage()
    {
      InitializeComponent();
      PopulateComboBoxes();
    }

    #region Layout
    /// <summary>
    /// Team controls each get their own grid row in array order, so TeamComboBox sits in row 0 and
    /// FavoriteCheckBox in row 4. The toggle's Checked and Unchecked events share one handler.
    /// </summary>
    public void InitializeComponent()
    {
      PageRoot = this;

      TitleLabel = new Label();
      NameTextBox = new TextBox();
      CapitalTextBox = new TextBox();
      PopulationTextBox = new TextBox();
      AreaTextBox = new TextBox();
      GdpTextBox = new TextBox();
      ReputationTextBox = new TextBox();
      StrengthTextBox = new TextBox();
      PopulationLabel = new Label();
      ContinentComboBox = new ComboBox();
      ImportanceComboBox = new ComboBox();
      DevelopmentComboBox = new ComboBox();
      DevelopmentLabel = new Label();
      StadiumNameTextBox = new TextBox();
      NationalityComboBox = new ComboBox();
      ForeignNameTextBox = new TextBox();
      FoundedYearTextBox = new TextBox();
      CoachTextBox = new TextBox();
      SquadSizeTextBox = new TextBox();
      BudgetTextBox = new TextBox();
      WageTextBox = new TextBox();
      ManagerTextBox = new TextBox();

      StackPanel detailsPanel = new StackPanel();
      foreach (UIElement element in new UIElement[] {
        TitleLabel, NameTextBox, CapitalTextBox, PopulationTextBox, AreaTextBox, GdpTextBox,
        ReputationTextBox, StrengthTextBox, PopulationLabel, ContinentComboBox, ImportanceComboBox,
        DevelopmentComboBox, DevelopmentLabel, StadiumNameTextBox, NationalityComboBox, ForeignNameTextBox,
        FoundedYearTextBox, CoachTextBox, SquadSizeTextBox, BudgetTextBox, WageTextBox, ManagerTextBox })
      {
        detailsPanel.Children.Add(element);
      }

      DevelopmentPanel = new StackPanel();
      DevelopmentGroupBox = new GroupBox();
      DevelopmentGroupBox.Content = DevelopmentPanel;

      ImportancePanel = new StackPanel();
      ImportanceGroupBox = new GroupBox();
      ImportanceGroupBox.Content = ImportancePanel;

      NationalityPanel = new StackPanel();
      NationalityGroupBox = new GroupBox();
      NationalityGroupBox.Content = NationalityPanel;

      TeamComboBox = new ComboBox();
      TeamComboBox.SelectionChanged += new SelectionChangedEventHandler(cmbSelectedTeam_SelectionChanged);
      TeamSearchTextBox = new TextBox();
      StadiumNameButton = new Button();
      StadiumNameButton.Click += new RoutedEventHandler(clkLbl_StadiumName_Click);
      ChangeStadiumButton = new Button();
      ChangeStadiumButton.Click += new RoutedEventHandler(btnChangeStadium_Click);
      FavoriteCheckBox = new CheckBox();

      TeamGrid = new Grid();
      UIElement[] teamElements = new UIElement[] { TeamComboBox, TeamSearchTextBox, StadiumNameButton, ChangeStadiumButton, FavoriteCheckBox };
      for (int row = 0; row < teamElements.Length; row++)
      {
        TeamGrid.RowDefinitions.Add(new RowDefinition());
        Grid.SetRow(teamElements[row], row);
        TeamGrid.Children.Add(teamElements[row]);
      }
      TeamGroupBox = new GroupBox();
      TeamGroupBox.Content = TeamGrid;

      FavoriteToggleButton = new ToggleButton();
      FavoriteToggleButton.Checked += new RoutedEventHandler(btnFavorites_Changed);
      FavoriteToggleButton.Unchecked += new RoutedEventHandler(btnFavorites_Changed);
      FavoritesGrid = new Grid();
      FavoritesGrid.Children.Add(FavoriteToggleButton);
      FavoritesGroupBox = new GroupBox();
      FavoritesGroupBox.Content = FavoritesGrid;

      StackPanel layoutRoot = new StackPanel();
      layoutRoot.Children.Add(detailsPanel);
      layoutRoot.Children.Add(DevelopmentGroupBox);
      layoutRoot.Children.Add(ImportanceGroupBox);
      layoutRoot.Children.Add(NationalityGroupBox);
      layoutRoot.Children.Add(TeamGroupBox);
      layoutRoot.Children.Add(FavoritesGroupBox);

      Content = layoutRoot;
    }
    #endregion

    #region Event Handlers
    private void PopulateComboBoxes()
    {
      foreach (FMRTE_Framework.GameObjects.Continent c in GameDatabase.Continents)
      {
        // Continent objects go in as they are, and the paths set below make the box show Name and
        // make SelectedValue return the Name rather than the object.
        int idx = ContinentComboBox.Items.Add(c); 
      }

      ContinentComboBox.DisplayMemberPath = "Name";
      ContinentComboBox.SelectedValuePath = "Name";

      DevelopmentComboBox.Items.Clear();
      // Each item pairs an enum key with display text. The "Value" and "Key" paths set at the end
      // make the box show the text and return the enum, so picking the second item gives
      // CountryDevelopment.Developing. The returned indices are unused.
      int devIdx = DevelopmentComboBox.Items.Add(new KeyValuePair<CountryDevelopment, String>(CountryDevelopment.None, TextFormatter.Normalize(R.Instance.NationPage_Development_None)));

      devIdx = DevelopmentComboBox.Items.Add(new KeyValuePair<CountryDevelopment, String>(CountryDevelopment.Developing, TextFormatter.Normalize(R.Instance.NationPage_Development_Developing)));
      devIdx = DevelopmentComboBox.Items.Add(new KeyValuePair<CountryDevelopment, String>(CountryDevelopment.Developed, TextFormatter.Normalize(R.Instance.NationPage_Development_Developed)));

      ImportanceComboBox.Items.Clear();
      int impIdx = ImportanceComboBox.Items.Add(new KeyValuePair<CountryImportance, String>(CountryImportance.None, TextFormatter.Normalize(R.Instance.NationPage_Importance_None)));
      impIdx = ImportanceComboBox.Items.Add(new KeyValuePair<CountryImportance, String>(CountryImportance.Low, TextFormatter.Normalize(R.Instance.NationPage_Importance_Low)));
      impIdx = ImportanceComboBox.Items.Add(new KeyValuePair<CountryImportance, String>(CountryImportance.Medium, TextFormatter.Normalize(R.Instance.NationPage_Importance_Medium)));
      impIdx = ImportanceComboBox.Items.Add(new KeyValuePair<CountryImportance, String>(CountryImportance.High, TextFormatter.Normalize(R.Instance.NationPage_Importance_High)));

      NationalityComboBox.Items.Clear();
      // These entries pass a fixed label together with a tooltip resource to Normalize.
      int natIdx = NationalityComboBox.Items.Add(new KeyValuePair<GainNationalityType, String>(GainNationalityType.Migrants, TextFormatter.Normalize("Migrants", R.Instance.NationalityType_Migrants_Tooltip)));
      natIdx = NationalityComboBox.Items.Add(new KeyValuePair<GainNationalityType, String>(GainNationalityType.Naturalization, TextFormatter.Normalize("Naturalization", R.Instance.NationalityType_Naturalization_Tooltip)));

      DevelopmentComboBox.DisplayMemberPath = "Value";
      DevelopmentComboBox.SelectedValuePath = "Key";

      ImportanceComboBox.DisplayMemberPath = "Value";
      ImportanceComboBox.SelectedValuePath = "Key";

      NationalityComboBox.DisplayMemberPath = "Value";
      NationalityComboBox.SelectedValuePath = "Key";
    }

    private void Page_Unloaded(Object sender, RoutedEventArgs e)
    {
    }

    private void btnFavorites_Changed(object sender, System.Windows.RoutedEventArgs e)
    {
      // The favourites manager is fetched from the factory on every toggle.
      FavoritesManager favMgr = FMRTE_Framework.Providers.Factory.Favorites;

      // This runs on both Checked and Unchecked, so IsChecked holds the new state here. The state
      // decides between Add, which also passes the default continent, and Remove.
      if (FavoriteToggleButton.IsChecked.Value)
      {
        //Add to favorites
        favMgr.Add(TargetNation.ID, TargetNation.Name, TargetNation.DefaultContinent);
      }
      else
      {
        //Remove from favorites
        favMgr.Remove(TargetNation.ID, TargetNation.Name);
      }
    }

    private void cmbSelectedTeam_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // This also runs when BindTeams sets the first item as selected.
      BindStadium();
    }

    private void BindTeams()
    {
      TeamComboBox.Items.Clear();

      // When this returns null or an empty array, the box stays cleared and nothing is selected.
      FMRTE_Framework.GameObjects.Team[] teams = FMRTE_Teams.getAllTeamsOfNation(TargetNation);
      selectedTeam = null;

      if (teams != null && teams.Length > 0)
      {
        int idx = -1;
        foreach (FMRTE_Framework.GameObjects.Team t in teams)
        {
          String sLbl = "";
          // Popularity is an sbyte, so the number shown lies between -128 and 127.
          sbyte popularity = t.popularity;

          String lblTeam = "";
          // A popularity of 5 builds "&nbsp;(5)" before normalizing. If normalizing gives an empty
          // string, a lone "&nbsp;" is normalized instead.
          lblTeam = TextFormatter.Normalize("&nbsp;(" + popularity.ToString() + ")", false);
          if (lblTeam == "")
            lblTeam = TextFormatter.Normalize("&nbsp;");

          // Every item's text starts with the team's name, followed by this suffix.
          if (lblTeam.Length > 0)
            sLbl = String.Concat(t.Name, " ", lblTeam);
          else sLbl = t.Name;

          // The Team object is the key, so SelectedValue returns the team itself.
          idx = TeamComboBox.Items.Add(new KeyValuePair<Team, String>(t, sLbl));
        }

        TeamComboBox.DisplayMemberPath = "Value";
        TeamComboBox.SelectedValuePath = "Key";

        // Set the selected team
        TeamComboBox.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Shows the selected team's stadium on the stadium button, which keeps the stadium in its Tag.
    /// </summary>
    private void BindStadium()
    {
      Stadium stadium = TeamComboBox.SelectedItem is KeyValuePair<Team, String> item ? item.Key.Stadium : null;
      StadiumNameButton.Tag = stadium;
      StadiumNameButton.Content = stadium == null ? "" : stadium.getName();
    }

    /// <summary>
    /// Opens the stadium the button shows.
    /// </summary>
    private void clkLbl_StadiumName_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(StadiumNameButton.Tag);

    /// <summary>
    /// Picks another stadium for the selected team and shows it on the button.
    /// </summary>
    private void btnChangeStadium_Click(object sender, RoutedEventArgs e)
    {
      uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Stadium);
      if (picked != null && TeamComboBox.SelectedItem is KeyValuePair<Team, String> item)
      {
        item.Key.Stadium = new Stadium(picked.Value);
        BindStadium();
      }
    }
    #endregion

    #region Methods
    override public void OnLoaded()
    {
      // This replaces any nation from an earlier load before the base loading runs.
      TargetNation = NationHolder.Value;

      base.OnLoaded();
    }

    /// <summary>
    /// Lists the teams of the nation at ptr; selecting the first shows its stadium.
    /// </summary>
    public override void load(uint ptr)
    {
      TargetNation = new Nation(ptr);
      BindTeams();
    }
    #endregion
  }
}
