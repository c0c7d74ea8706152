/*
 * Fills an award editor page from a game record and writes selected fields back. load first fills
 * the nation and continent lists. It then wraps the record at the given pointer and copies year,
 * date and score into text boxes once. It binds id, title, description and notes to the record so
 * edits reach it directly. save writes the chosen nation and continent, and a competition under a
 * condition on _awardId, then returns a normalized message string.
 */
using System;
using System.Linq;
using System.Windows.Data;
using FMRTE_Framework.GameObjects;

namespace App2 {
    sealed internal partial class AwardEditor : PageBase {
		/// <summary>
		/// Set by load and read by save, so save relies on load having run first.
		/// </summary>
		Award _awardInfo;
		/// <summary>
		/// Replaced in load, so this initial value only applies if save runs before load.
		/// </summary>
		uint _awardId = (uint)IntConstants.Get(86460);

		public AwardEditor() {
            InitializeComponent();
        }
        internal override int TrackId {
			get {return IntConstants.Get(86384);}
		}

		public override void load(uint ptr) {
			// Runs first so the combo boxes hold their items before the SelectedValue assignments
			// below try to match against them.
			loadCompetitions();
			_awardId = (uint)IntConstants.Get(86388);

			_awardInfo = AwardFactory.Create(ptr);
			try {
				yearTextBox.Text = AwardYearText.Get(_awardInfo);
				dateTextBox.Text = AwardDateText.Get(_awardInfo);
				// Concat turns the score value into its string form.
				scoreTextBox.Text = string.Concat(AwardScoreReader.Get(_awardInfo));
				idTextBox.DataContext = _awardInfo;
				idTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(StringTable.Get(3757)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(86392) });
				descriptionTextBox.DataContext = _awardInfo;
				descriptionTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(StringTable.Get(116842)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(86396) });
				titleTextBox.DataContext = _awardInfo;
				titleTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(StringTable.Get(116879)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(86400) });
				notesTextBox.DataContext = _awardInfo;
				notesTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(StringTable.Get(116920)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(86404) });
				descriptionTextBox.DataContext = _awardInfo;
				descriptionTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(StringTable.Get(116842)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(86408) });

				// SelectedValue is matched against each listed nation's SelectedValuePath
				// property, so this value and that path must refer to the same field.
				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(NationAccessor.Get(_awardInfo), NoBaseObject.Value)) nationComboBox.SelectedValue = RecordIdAndUriEscaper.Get(NationAccessor.Get(_awardInfo));
				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(SingletonSix.Get(_awardInfo), NoBaseObject.Value)) continentComboBox.SelectedValue = RecordIdAndUriEscaper.Get(SingletonSix.Get(_awardInfo));
				if (BaseObjectEqualityComparer.AreDifferentBaseObjects(AwardCompetitionReader.Get(_awardInfo), NoBaseObject.Value)) competitionButton.Content = LeagueAndClubNameReader.Get(AwardCompetitionReader.Get(_awardInfo));

				// Stored whether or not the check above passed.
				competitionButton.Tag = AwardCompetitionReader.Get(_awardInfo);
				
			} catch (Exception) {
			}
		}

		public override string save() {
			// Nothing is written back unless this check passes, but the message is still returned.
			if (BaseObjectEqualityComparer.AreDifferentBaseObjects(_awardInfo, NoBaseObject.Value)) {
				ListViewHelpers.Write(IntConstants.Get(86412), this);
				AwardNationSetter.Set(_awardInfo, NationCast.ToNation(nationComboBox.SelectedItem));
				AwardContinentSetter.Set(_awardInfo, ContinentCaster.CastToContinent(continentComboBox.SelectedItem));
				// The competition is written only when _awardId exceeds this constant.
				if (_awardId > (uint)IntConstants.Get(86416)) PointsSetter.Set(_awardInfo, LeagueAtAddress.Create(_awardId));
			}
			return TextFormatter.Normalize(StringTable.Get(116963));
		}
		private void loadCompetitions() {
			nationComboBox.ItemsSource = NoItemsSource.Items;
			nationComboBox.Items.Clear();
			// The ToList snapshot is taken once per load, so the order is fixed until the next
			// load.
			nationComboBox.ItemsSource = GameDatabase.Nations.OrderBy(nation => NationAndClubNameReader.Get(nation)).ToList();
			nationComboBox.DisplayMemberPath = StringTable.Get(15230);
			nationComboBox.SelectedValuePath = StringTable.Get(6631);

			continentComboBox.ItemsSource = NoItemsSource.Items;
			continentComboBox.Items.Clear();
			continentComboBox.ItemsSource = GameDatabase.Continents.OrderBy(continent => ContinentNameReader.Get(continent)).ToList();
			// Both lists share the display and value paths, which lets load select entries the
			// same way for each.
			continentComboBox.DisplayMemberPath = StringTable.Get(15230);
			continentComboBox.SelectedValuePath = StringTable.Get(6631);
		}

		// The link button opens the award's competition (kept in Tag); the change button picks
		// another one, which save writes.
		private void clkLbl_Competition_Click(object sender, System.Windows.RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(competitionButton.Tag);
		private void btnChangeCompetition_Click(object sender, System.Windows.RoutedEventArgs e) {
			uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Competition);
			if (picked == null) return;
			_awardId = picked.Value;
			competitionButton.Tag = LeagueAtAddress.Create(_awardId);
			competitionButton.Content = LeagueAndClubNameReader.Get(LeagueAtAddress.Create(_awardId));
		}
    }
}
