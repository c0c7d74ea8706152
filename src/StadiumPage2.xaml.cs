/*
 * Loads one stadium game object into the page's controls and writes the user's edits back to it.
 * Load fills the enum combo boxes, fetches the stadium from a pointer, shows its city, owner-club
 * and nearby-stadium links, and formats four dates as en-US text. It also binds most text boxes
 * and check boxes straight to stadium properties, so those edits reach the object as they are
 * typed. Save writes back only what is not bound: changed references, dates parsed from the same
 * en-US format, the name, the five combo selections and a seat colour picked in the colour dialog.
 * The fields city, curClub, nearbyStadium and colour carry this state from Load and the colour
 * button to Save.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.GameObjects.Enums;
// The owner club the page keeps.
using AbstractClub = FMRTE_Framework.GameObjects.Club;
using System.Collections.Generic;

namespace App2
{
	/// <summary>
	/// Interaction logic for the stadium page.
	/// </summary>
	internal sealed partial class StadiumPage2 : PageBase
	{
		//Object properties
		private Stadium stadiumMain;
		/// <summary>
		/// Reference targets that Save may write onto the stadium. They are filled from the holders
		/// in the constructor and filled again on every Load.
		/// </summary>
		private City city;
		private AbstractClub curClub;
		private Stadium nearbyStadium;

		/// <summary>
		/// Returns the same constant for every stadium that is loaded.
		/// </summary>
		internal override int TrackId
		{
			get { return 14015; }
		}

		//Colour
		Color colour;

		/*************************
		 *
		 * Constructor
		 *
		 ************************/
		public StadiumPage2()
		{
			this.city = NoStadiumCity.City;
			this.curClub = NoStadiumOwnerClub.Current;
			this.nearbyStadium = StadiumHolder.Value;
			// Puts colour into the same reset state that Save later builds for comparison. As a
			// result, Save leaves the seat colour alone unless the colour button has since stored
			// a different value.
			ColorResetHelper.Reset(ref colour);
			InitializeComponent();
		}

		/// <summary>
		/// Fills the five combo boxes with enum-to-text pairs. The pair's key is the enum value
		/// that Save casts back, and the pair's value is the text shown to the user.
		/// </summary>
		private void setUpComboBoxes()
		{
			// Each list is cleared before it is filled, so calling Load again on the same page
			// does not add the entries twice.
			this.pitchTypeComboBox.Items.Clear();
			this.pitchTypeComboBox.Items.Add(new KeyValuePair<PitchType, string>(PitchType.EXCELLENT, TextFormatter.Normalize(PitchType.EXCELLENT.ToString())));
			this.pitchTypeComboBox.Items.Add(new KeyValuePair<PitchType, string>(PitchType.VERYGOOD, TextFormatter.Normalize(PitchType.VERYGOOD.ToString())));
			this.pitchTypeComboBox.Items.Add(new KeyValuePair<PitchType, string>(PitchType.GOOD, TextFormatter.Normalize(PitchType.GOOD.ToString())));
			this.pitchTypeComboBox.Items.Add(new KeyValuePair<PitchType, string>(PitchType.AVERAGE, TextFormatter.Normalize(PitchType.AVERAGE.ToString())));
			this.pitchTypeComboBox.Items.Add(new KeyValuePair<PitchType, string>(PitchType.POOR, TextFormatter.Normalize(PitchType.POOR.ToString())));
			this.pitchTypeComboBox.Items.Add(new KeyValuePair<PitchType, string>(PitchType.VERYPOOR, TextFormatter.Normalize(PitchType.VERYPOOR.ToString())));
			this.pitchTypeComboBox.Items.Add(new KeyValuePair<PitchType, string>(PitchType.TERRIBLE, TextFormatter.Normalize(PitchType.TERRIBLE.ToString())));
			this.pitchTypeComboBox.DisplayMemberPath = "value";
			this.pitchTypeComboBox.SelectedValuePath = "key";
			this.deteriorationRateComboBox.Items.Clear();
			// These labels pass an extra "N" argument to TextFormatter.Normalize, unlike the pitch
			// type labels above, which use only the enum name.
			this.deteriorationRateComboBox.Items.Add(new KeyValuePair<PitchDeteriorationRate, string>(PitchDeteriorationRate.NONE, TextFormatter.Normalize(PitchDeteriorationRate.NONE.ToString(), "N")));
			this.deteriorationRateComboBox.Items.Add(new KeyValuePair<PitchDeteriorationRate, string>(PitchDeteriorationRate.SLOW, TextFormatter.Normalize(PitchDeteriorationRate.SLOW.ToString(), "N")));
			this.deteriorationRateComboBox.Items.Add(new KeyValuePair<PitchDeteriorationRate, string>(PitchDeteriorationRate.SLOWEST, TextFormatter.Normalize(PitchDeteriorationRate.SLOWEST.ToString(), "N")));
			this.deteriorationRateComboBox.DisplayMemberPath = "value";
			this.deteriorationRateComboBox.SelectedValuePath = "key";
			this.stadiumStateComboBox.Items.Clear();
			this.stadiumStateComboBox.Items.Add(new KeyValuePair<StadiumState, string>(StadiumState.OK, TextFormatter.Normalize(StadiumState.OK.ToString(), "N")));
			this.stadiumStateComboBox.Items.Add(new KeyValuePair<StadiumState, string>(StadiumState.EXPANDING, TextFormatter.Normalize(StadiumState.EXPANDING.ToString(), "N")));
			this.stadiumStateComboBox.Items.Add(new KeyValuePair<StadiumState, string>(StadiumState.RECONSTRUCTED, TextFormatter.Normalize(StadiumState.RECONSTRUCTED.ToString(), "N")));
			this.stadiumStateComboBox.Items.Add(new KeyValuePair<StadiumState, string>(StadiumState.DAMAGEDPC, TextFormatter.Normalize(StadiumState.DAMAGEDPC.ToString(), "N")));
			this.stadiumStateComboBox.Items.Add(new KeyValuePair<StadiumState, string>(StadiumState.HIGHLYDAMAGED, TextFormatter.Normalize(StadiumState.HIGHLYDAMAGED.ToString(), "N")));
			this.stadiumStateComboBox.DisplayMemberPath = "value";
			this.stadiumStateComboBox.SelectedValuePath = "key";
			this.primaryMatchesComboBox.Items.Clear();
			this.primaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.FIRST, TextFormatter.Normalize(StadiumMatches.FIRST.ToString(), "N")));
			this.primaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.SECOND, TextFormatter.Normalize(StadiumMatches.SECOND.ToString(), "N")));
			this.primaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.CUP, TextFormatter.Normalize(StadiumMatches.CUP.ToString(), "N")));
			this.primaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.EURO, TextFormatter.Normalize(StadiumMatches.EURO.ToString(), "N")));
			this.primaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.OTHER, TextFormatter.Normalize(StadiumMatches.OTHER.ToString(), "N")));
			this.primaryMatchesComboBox.DisplayMemberPath = "value";
			this.primaryMatchesComboBox.SelectedValuePath = "key";
			this.secondaryMatchesComboBox.Items.Clear();
			this.secondaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.FIRST, TextFormatter.Normalize(StadiumMatches.FIRST.ToString(), "N")));
			this.secondaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.SECOND, TextFormatter.Normalize(StadiumMatches.SECOND.ToString(), "N")));
			this.secondaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.CUP, TextFormatter.Normalize(StadiumMatches.CUP.ToString(), "N")));
			this.secondaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.EURO, TextFormatter.Normalize(StadiumMatches.EURO.ToString(), "N")));
			this.secondaryMatchesComboBox.Items.Add(new KeyValuePair<StadiumMatches, string>(StadiumMatches.OTHER, TextFormatter.Normalize(StadiumMatches.OTHER.ToString(), "N")));
			this.secondaryMatchesComboBox.DisplayMemberPath = "value";
			this.secondaryMatchesComboBox.SelectedValuePath = "key";
		}

		/// <summary>
		/// Order matters here: the combo boxes must be filled before any SelectedValue is set, and
		/// the stadium must be fetched before any control reads from it. Any exception stops the
		/// remaining steps and ends in the error box, which leaves the controls set so far as they
		/// are.
		/// </summary>
		public override void Load(uint ptr)
		{
			try
			{
				// Runs first so that the deterioration, state, match and pitch type selections
				// below have items to match against.
				setUpComboBoxes();
				//Rebind city, nearby stadium and club objects
				city = NoStadiumCity.City;
				nearbyStadium = StadiumHolder.Value;
				curClub = NoStadiumOwnerClub.Current;
				stadiumMain = StadiumHolder.Value;
				// This result replaces the holder value assigned on the previous line. If the
				// object at ptr is not a Stadium, the cast throws and control jumps to the catch.
				this.stadiumMain = (Stadium) this.getCurGameObject(ptr);
				this.stadiumGroupBox.Visibility = System.Windows.Visibility.Collapsed;
				// Concatenating with an empty string turns the attendance figure into text; the
				// box is not read back in Save.
				this.nameValueTextBox.Text = "" + this.stadiumMain.getLastYearsAttendanceOfCapacityPC();

				// Each link button shows a name only when the comparer finds the linked object
				// different from NoBaseObject.Value; otherwise its text is left blank. City, owner club
				// and nearby stadium all follow this pattern.
				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.stadiumMain.getCity(), NoBaseObject.Value))
				{
					this.clubLinkButton.Content = this.stadiumMain.getCity().getName();
				}
				else
				{
					this.clubLinkButton.Content = "";
				}
				// Tag keeps the linked object even when the button's text is blank.
				this.clubLinkButton.Tag = this.stadiumMain.getCity();

				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.stadiumMain.getOwnerClub(), NoBaseObject.Value))
				{
					this.ownerLinkButton.Content = this.stadiumMain.getOwnerClub().getName();
				}
				else
				{
					this.ownerLinkButton.Content = "";
				}
				this.ownerLinkButton.Tag = this.stadiumMain.getOwnerClub();

				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.stadiumMain.getNearbyStadium(), NoBaseObject.Value))
				{
					this.nearbyStadiumButton.Content = this.stadiumMain.getNearbyStadium().getName();
				}
				else
				{
					this.nearbyStadiumButton.Content = "";
				}
				this.nearbyStadiumButton.Tag = this.stadiumMain.getNearbyStadium();

				this.nameTextBox.Text = this.stadiumMain.getName();
				// Caps the name at its loaded length. For example, a 12-character name can be
				// shortened or retyped but can never grow past 12 characters.
				nameTextBox.MaxLength = nameTextBox.Text.Length;
				// "d" in en-US gives a short date such as 3/14/2021. Save parses the same culture,
				// so the text the user sees round-trips.
				this.firstMatchTextBox.Text = this.stadiumMain.getConstructed().ToString("d", CultureInfo.CreateSpecificCulture("en-US"));
				this.lastMatchTextBox.Text = this.stadiumMain.getLastModified().ToString("d", CultureInfo.CreateSpecificCulture("en-US"));
				capacityTextBox.DataContext = this.stadiumMain;
				// With UpdateSourceTrigger.PropertyChanged, every keystroke is pushed into the
				// bound stadium property right away. Save therefore does not touch these bound
				// fields, and edits made here are applied even if Save never runs.
				this.capacityTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("LocationCode") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				attendanceTextBox.DataContext = this.stadiumMain;
				this.attendanceTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("LocationID") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				floodlightsTextBox.DataContext = this.stadiumMain;
				this.floodlightsTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("TempID") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				seatsTextBox.DataContext = this.stadiumMain;
				this.seatsTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("SerialNo") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				trainingTextBox.DataContext = this.stadiumMain;
				this.trainingTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("WelcomeMsg") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				roofTextBox.DataContext = this.stadiumMain;
				this.roofTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("GoodbyeMsg") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				yearBuiltTextBox.DataContext = this.stadiumMain;
				this.yearBuiltTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("Description") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				pitchLengthTextBox.DataContext = this.stadiumMain;
				this.pitchLengthTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("CapacityTotal") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				pitchWidthTextBox.DataContext = this.stadiumMain;
				this.pitchWidthTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("SeatsTotal") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				openingDateTextBox.DataContext = this.stadiumMain;
				this.openingDateTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("toursHosted") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				this.isCoveredCheckBox.DataContext = this.stadiumMain;
				this.isCoveredCheckBox.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("SeasonFirstHosted") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				// Unlike the bound fields, the deterioration rate, state, match types and pitch
				// type are only preselected here and are written back in Save.
				this.deteriorationRateComboBox.SelectedValue = this.stadiumMain.getPitchDetRate();
				groundNameTextBox.DataContext = this.stadiumMain;
				this.groundNameTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("LeagueMatchesPlayedInSeason") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				this.constructionDateTextBox.Text = this.stadiumMain.getLastPitchTransformation().ToString("d", CultureInfo.CreateSpecificCulture("en-US"));
				this.renovationDateTextBox.Text = this.stadiumMain.getLatestTransformation().ToString("d", CultureInfo.CreateSpecificCulture("en-US"));
				pitchCapacityTextBox.DataContext = this.stadiumMain;
				this.pitchCapacityTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("LeagueMatchesPlayedTotal") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				pitchAreaTextBox.DataContext = this.stadiumMain;
				this.pitchAreaTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("CupMatchesPlayedInSeason") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				this.stadiumStateComboBox.SelectedValue = this.stadiumMain.State;
				pitchNotesTextBox.DataContext = this.stadiumMain;
				this.pitchNotesTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("CupMatchesPlayedTotal") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				this.primaryMatchesComboBox.SelectedValue = this.stadiumMain.TypeMainMatch;
				this.secondaryMatchesComboBox.SelectedValue = this.stadiumMain.TypeSecondaryMatch;
				this.hasFloodlightsCheckBox.DataContext = this.stadiumMain;
				this.hasFloodlightsCheckBox.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("EuroMatchesPlayedInSeason") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				this.hasRoofCheckBox.DataContext = this.stadiumMain;
				this.hasRoofCheckBox.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("EuroMatchesPlayedTotal") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				this.hasCoverCheckBox.DataContext = this.stadiumMain;
				this.hasCoverCheckBox.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("OtherMatchesPlayedInSeason") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				this.hasPitchCheckBox.DataContext = this.stadiumMain;
				this.hasPitchCheckBox.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("OtherMatchesPlayedTotal") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
				// The button's background shows the stored seat colour, while the colour field
				// stays in its reset state until the dialog is used.
				this.seatColourButton.Background = new System.Windows.Media.SolidColorBrush(this.stadiumMain.SeatColour);
				this.pitchTypeComboBox.SelectedValue = this.stadiumMain.getPitchType();
			}
			catch (Exception e)
			{
				// Only a message box and a log entry are produced; the page stays open with
				// whatever was filled in before the failure.
				System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(CommonStrings.getPageError("BuildingOpenData"), CommonStrings.getSingleton().Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
				MainWindow4.LogError(e);
			}

		}

		/// <summary>
		/// Writes the unbound edits onto the stadium and always returns the normalized page name,
		/// whether or not the writes succeed. The first exception skips every write after it and
		/// is reported in an error box and the log.
		/// </summary>
		public override string Save()
		{
			DateTime date;
			// This value is put into the same reset state that the constructor gives colour, and
			// it serves as the baseline for the seat-colour check.
			Color unsetColour = default(Color);
			try
			{
				// The debug entry is written before any change, so it is logged even when a later
				// step fails.
				FMRTE_Framework.FrameworkEngine.getSingleton().writeToDebugFile(CommonStrings.StadiumGeneral, this);

				//update references if necessary
				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.city, NoBaseObject.Value) && this.stadiumMain.getCity().ID != this.city.ID)
				{
					// Reached only when the comparer matches the held city and its ID differs from
					// the current link, so an unchanged reference is not rewritten. The owner club
					// and nearby stadium follow the same rule.
					this.stadiumMain.setCity(this.city);
				}
				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.curClub, NoBaseObject.Value) && this.stadiumMain.getOwnerClub().ID != this.curClub.ID)
				{
					this.stadiumMain.setOwnerClub(this.curClub);
				}
				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.nearbyStadium, NoBaseObject.Value) && this.stadiumMain.getNearbyStadium().ID != this.nearbyStadium.ID)
				{
					this.stadiumMain.setNearbyStadium(this.nearbyStadium);
				}

				// A date that fails to parse leaves the stored value unchanged. For example,
				// "3/14/2021" is parsed as March 14, while "14/3/2021" fails in en-US and is
				// skipped.
				if (DateTime.TryParse(this.firstMatchTextBox.Text, CultureInfo.CreateSpecificCulture("en-US"), DateTimeStyles.AssumeLocal, out date))
				{
					this.stadiumMain.setConstructed(date);
				}
				if (DateTime.TryParse(this.lastMatchTextBox.Text, CultureInfo.CreateSpecificCulture("en-US"), DateTimeStyles.AssumeLocal, out date))
				{
					this.stadiumMain.setLastModified(date);
				}
				if (DateTime.TryParse(this.constructionDateTextBox.Text, CultureInfo.CreateSpecificCulture("en-US"), DateTimeStyles.AssumeLocal, out date))
				{
					this.stadiumMain.setLastPitchTransformation(date);
				}
				if (DateTime.TryParse(this.renovationDateTextBox.Text, CultureInfo.CreateSpecificCulture("en-US"), DateTimeStyles.AssumeLocal, out date)) this.stadiumMain.setLatestTransformation(date);
				// The comparison is ordinal, so a change that differs only in case, such as "Park"
				// to "park", still counts as an edit.
				if (!this.nameTextBox.Text.Equals(this.stadiumMain.getName(), StringComparison.Ordinal)) this.stadiumMain.setName(this.nameTextBox.Text);
				// Each SelectedValue is cast straight to its enum. If nothing is selected, the
				// cast throws and the catch ends the save here, so the later settings, including
				// the seat colour, are not written.
				this.stadiumMain.setPitchType((PitchType)this.pitchTypeComboBox.SelectedValue);
				this.stadiumMain.setMainMatch((StadiumMatches)this.primaryMatchesComboBox.SelectedValue);
				this.stadiumMain.setSecondaryMatch((StadiumMatches)this.secondaryMatchesComboBox.SelectedValue);
				this.stadiumMain.setState((StadiumState)this.stadiumStateComboBox.SelectedValue);
				this.stadiumMain.setPitchDetRate((PitchDeteriorationRate)this.deteriorationRateComboBox.SelectedValue);
				// The seat colour is written only when colour differs from a freshly reset value,
				// which happens only after the colour button has assigned it.
				Color seatColor = this.colour;
				ColorResetHelper.Reset(ref unsetColour);
				if (ColorComparer.IsDifferent(seatColor, unsetColour))
				{
					this.stadiumMain.setSeatColour(this.colour);
				}
			}
			catch (Exception e)
			{
				System.Windows.MessageBox.Show(e.Message, CommonStrings.getSingleton().Error, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
				MainWindow4.LogError(e);
			}
			// Returned after both success and a reported failure.
			return TextFormatter.Normalize(FrameworkPageNames.BUILDING);
		}

		/// <summary>
		/// Swaps the loaded stadium for the holder value before the base class releases its own
		/// resources.
		/// </summary>
		public override void ReleaseResources()
		{
			this.stadiumMain = StadiumHolder.Value;
			base.ReleaseResources();
		}

		private void Page_Unloaded(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Opens the Windows Forms colour dialog, starting from the stadium's current seat colour.
		/// The choice is kept in colour and previewed on the button, but it is written to the
		/// stadium only in Save.
		/// </summary>
		private void btnSeatColour_Click(object sender, RoutedEventArgs e)
		{
			System.Windows.Media.Color ColourCurrent = this.stadiumMain.SeatColour;
			System.Windows.Forms.ColorDialog dlg = new System.Windows.Forms.ColorDialog();
			// Only red, green and blue are passed to the dialog; the alpha channel is not carried
			// across.
			dlg.Color = System.Drawing.Color.FromArgb(ColourCurrent.R, ColourCurrent.G, ColourCurrent.B);
			System.Windows.Forms.DialogResult result = dlg.ShowDialog();
			// FromRgb creates a fully opaque colour. The dialog's colour is read whatever the
			// dialog result is.
			colour = System.Windows.Media.Color.FromRgb(dlg.Color.R, dlg.Color.G, dlg.Color.B);
			seatColourButton.Background = new System.Windows.Media.SolidColorBrush(this.colour);
		}


		/// <summary>
		/// An item of the enum combo boxes: the enum value and its label, under the names their
		/// SelectedValuePath and DisplayMemberPath give.
		/// </summary>
		private sealed class KeyValuePair<TKey, TValue>
		{
			public KeyValuePair(TKey key, TValue value) { this.key = key; this.value = value; }
			public TKey key { get; }
			public TValue value { get; }
		}

		// The link buttons open the linked record (kept in Tag) in a tab of its own; the change
		// buttons pick another one, which save writes.
		private void clkLbl_LocationName_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(this.clubLinkButton.Tag);
		private void btnChangeLocation_Click(object sender, RoutedEventArgs e)
		{
			uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.City);
			if (picked == null) return;
			this.city = new City(picked.Value);
			this.clubLinkButton.Content = this.city.getName();
			this.clubLinkButton.Tag = this.city;
		}
		private void clkLbl_Owner_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(this.ownerLinkButton.Tag);
		private void btnChangeOwner_Click(object sender, RoutedEventArgs e)
		{
			uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Club);
			if (picked == null) return;
			this.curClub = new Club(picked.Value);
			this.ownerLinkButton.Content = this.curClub.getName();
			this.ownerLinkButton.Tag = this.curClub;
		}
		private void clkLbl_NearbyStadium_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(this.nearbyStadiumButton.Tag);
		private void btnNearbyStadium_Click(object sender, RoutedEventArgs e)
		{
			uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Stadium);
			if (picked == null) return;
			this.nearbyStadium = new Stadium(picked.Value);
			this.nearbyStadiumButton.Content = this.nearbyStadium.getName();
			this.nearbyStadiumButton.Tag = this.nearbyStadium;
		}
	}
}
