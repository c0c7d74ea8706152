/*
 * Shows one staff record from the running game for editing and writes the edited values back. load
 * resolves the record from a pointer, fills the nation list and then calls ShowDetails, which
 * copies names, nation, city and birth date into controls and binds the detail boxes straight to
 * record properties. save later copies the date, nation, city and any changed names back to the
 * same record. The TextChanged handlers reformat money, height and weight input as the user types,
 * and the mouse handlers show each field's "..." change button while the pointer is over it.
 */
using FMRTE_Framework.Infrastructure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace App2
{
	internal sealed partial class PersonDetailsPage : PageBase
	{
		/// <summary>
		/// Set only by load, and read by ShowDetails, save and the bindings, so load must run
		/// before any of them.
		/// </summary>
		public FMRTE_Framework.GameObjects.Official CurrentRecord;
		private bool pendingChange;
		/// <summary>
		/// save copies this to CityOfBirth only when it differs from City_Empty, so the empty city
		/// is never written back.
		/// </summary>
		private FMRTE_Framework.GameObjects.City selectedCity;

		public PersonDetailsPage()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, RoutedEventArgs e)
		{

		}

		private void Page_Unloaded(object sender, RoutedEventArgs e)
		{

		}
		/// <summary>
		/// Strips currency symbols, separators and unit suffixes, keeps a leading minus, parses
		/// what remains and reformats it with thousands separators. For example, "1,2345" becomes
		/// "12345" and then "12,345".
		/// </summary>
		private void TextBoxCurrency_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox textBox = sender as TextBox;

			int cursorPosition = textBox.CaretIndex;
			int oldlength = textBox.Text.Length;

			var validationRegex = new System.Windows.Input.KeyConverter();
            // Remove non-digit characters
            
			string text = textBox.Text;
			
			text = text.Replace("$", "");

			text = text.Replace(",", "");
			text = text.Replace("%", "");
			text = text.Replace(".Usd", "");
			text = text.Replace(".Euro", "");
			

			for (int i = 0; i < text.Length - 1; i++)
			{
				if (!char.IsDigit(text[i]))
				{

					if (i == 0 && text[i] == '-')
						text = text.Remove(i, 1);
					else if (i > 0)
						text = text.Remove(i, 1);
				}
			}

            double result = 0;
            // If parsing fails, TryParse leaves result at 0, so non-empty text that cannot be
            // parsed is shown as "0".
            double.TryParse(text, out result);
			// Add a comma every three digits from right to left

			if (text != "")
				text = string.Format("{0:#,##0.}", result);
            else
                text = "0.Usd";

			textBox.Text = text.ToString(CultureInfo.GetCultureInfo("en-US"));
			int newcursorPosition = cursorPosition + (textBox.Text.Length - oldlength);
			// Moves the caret by the change in length so it stays near where the user was typing,
			// and never lets it go past the last three characters.
			if (newcursorPosition < textBox.Text.Length - 3)
				textBox.CaretIndex = newcursorPosition;
			else
				textBox.CaretIndex = textBox.Text.Length - 3;

			e.Handled = false;
		}
		private void TextBoxHeight_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox textBox = sender as TextBox;

			int cursorPosition = textBox.CaretIndex;
			int oldlength = textBox.Text.Length;

			var validationRegex = new System.Windows.Input.KeyConverter();
			// Remove non-digit characters

			string text = textBox.Text;

			// The ".cm" suffix is removed before digit filtering and added again below, so the box
			// always ends in the unit. For example, "180.cm" becomes "180" and then "180.cm"
			// again.
			text = text.Replace(".cm", "");

			for (int i = 0; i < text.Length - 1; i++)
			{
				if (!char.IsDigit(text,i))
				{
					text = text.Remove(i, 1);
				}
				
			}
			if (text == "")
				text = "0.cm";

			textBox.Text = text.ToString(CultureInfo.GetCultureInfo("en-US")) + ".cm";
			int newcursorPosition = cursorPosition + (textBox.Text.Length - oldlength);
			// ".cm" is three characters long, so the limit of Length - 3 keeps the caret in front
			// of the suffix.
			if (newcursorPosition < textBox.Text.Length - 3)
				textBox.CaretIndex = newcursorPosition;
			else
				textBox.CaretIndex = textBox.Text.Length - 3;

			e.Handled = false;
		}

		private void TextBoxWeight_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox textBox = sender as TextBox;

			int cursorPosition = textBox.CaretIndex;
			int oldlength = textBox.Text.Length;

			var validationRegex = new System.Windows.Input.KeyConverter();
			// Remove non-digit characters

			string text = textBox.Text;

			// Uses the same strip-filter-append pattern as the height box with ".Kg". The
			// three-character suffix again matches the caret limit below.
			text = text.Replace(".Kg", "");

			for (int i = 0; i < text.Length - 1; i++)
			{
				if (!char.IsDigit(text, i))
				{
					text = text.Remove(i, 1);
				}

			}
			if (text == "")
				text = "0.Kg";

			textBox.Text = text.ToString(CultureInfo.GetCultureInfo("en-US")) + ".Kg";
			int newcursorPosition = cursorPosition + (textBox.Text.Length - oldlength);
			if (newcursorPosition < textBox.Text.Length - 3)
				textBox.CaretIndex = newcursorPosition;
			else
				textBox.CaretIndex = textBox.Text.Length - 3;

			e.Handled = false;
		}

		private void LoadNations()
		{
			List<KeyValuePair<string, int>> items = new List<KeyValuePair<string, int>>();

			NationComboBox.ItemsSource = NoItemsSource.Items;
			
			NationComboBox.Items.Clear();
			// Nations are sorted by name for display. SelectedValuePath is Code so that
			// ShowDetails can select the record's nation by its Code value.
			NationComboBox.ItemsSource = (GameDatabase.Nations).OrderBy(ko => ko.Name).ToList();
			NationComboBox.DisplayMemberPath = "Name";
			NationComboBox.SelectedValuePath = "Code";
		}

		internal override int TrackId
		{
			get
			{
				return 1658;
			}
		}

		/// <summary>
		/// Runs in a fixed order: the record must exist before the form is prepared, and the nation
		/// list must be filled before ShowDetails selects a value in it.
		/// </summary>
		public override void load(UInt32 ptr)
		{
			CurrentRecord = OfficialAtAddress.FromPointer(ptr);
			PrepareForm();
			LoadNations();
			ShowDetails();
		}
		/// <summary>
		/// An exception in any step stops the remaining steps and is swallowed, so controls after
		/// the failing step keep whatever they held before.
		/// </summary>
		private void ShowDetails()
		{
			try
			{
				FirstNameTextBox.Text = CurrentRecord.FirstName.Value;
				LastNameTextBox.Text = CurrentRecord.LastName.Value;
				CommonNameTextBox.Text = CurrentRecord.CommonName.Value;
				// Each name's MaxLength is set to the length it had when loaded, so an edit cannot
				// make the name longer. For example, "Smith" allows at most 5 characters.
				FirstNameTextBox.MaxLength = FirstNameTextBox.Text.Length;
				LastNameTextBox.MaxLength = LastNameTextBox.Text.Length;
				CommonNameTextBox.MaxLength = CommonNameTextBox.Text.Length;
				FullNameTextBox.Text = CurrentRecord.Gender.ToString();
				NationComboBox.SelectedValue = CurrentRecord.Code.Value;
				// City_Empty marks a record with no city of birth, and the box is left blank in
				// that case.
				if (CurrentRecord.CityOfBirth != FMRTE_Framework.Data.Data.City_Empty)
				{
					CityOfBirthTextBox.Text = CurrentRecord.CityOfBirth.CityName;
				}
				else
					CityOfBirthTextBox.Text = "";

				// The same en-EN culture is used by save to parse this text back, so the displayed
				// date can be read back unchanged, for example "05/03/1970 12:00 AM".
				BirthDateTextBox.Text = CurrentRecord.DateOfBirth.Value.ToString("dd/MM/yyyy hh:mm tt", CultureInfo.CreateSpecificCulture("en-EN"));
				NotesTextBox.DataContext = this.CurrentRecord;
				// With UpdateSourceTrigger set to PropertyChanged, every keystroke is written into
				// CurrentRecord at once, so save does not need to copy these fields.
				NotesTextBox.SetBinding(TextBox.TextProperty, new Binding("Height") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				HeightTextBox.DataContext = this.CurrentRecord;
				HeightTextBox.SetBinding(TextBox.TextProperty, new Binding("Weight") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				WeightTextBox.DataContext = this.CurrentRecord;
				WeightTextBox.SetBinding(TextBox.TextProperty, new Binding("OldBettingID") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				PhoneTextBox.DataContext = this.CurrentRecord;
				PhoneTextBox.SetBinding(TextBox.TextProperty, new Binding("OldCalendarId") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				EmailTextBox.DataContext = this.CurrentRecord;
				EmailTextBox.SetBinding(TextBox.TextProperty, new Binding("Description") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				AddressTextBox.DataContext = this.CurrentRecord;
				AddressTextBox.SetBinding(TextBox.TextProperty, new Binding("goals") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				PostalCodeTextBox.DataContext = this.CurrentRecord;
				PostalCodeTextBox.SetBinding(TextBox.TextProperty, new Binding("realGoals") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				OccupationTextBox.DataContext = this.CurrentRecord;
				OccupationTextBox.SetBinding(TextBox.TextProperty, new Binding("posOnField") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				EmployerTextBox.DataContext = this.CurrentRecord;
				EmployerTextBox.SetBinding(TextBox.TextProperty, new Binding("isCaptain") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
				SpouseTextBox.DataContext = this.CurrentRecord;
				SpouseTextBox.SetBinding(TextBox.TextProperty, new Binding("isGoalKeeper") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
			}
			catch (Exception)
			{
				
			}
			
						
		}

		public override string save()
		{
			Logger.Debug("[frmPerson:Save] - Trying to save person records", this);
			//Change field to all relevant selected values

			DateTime dtEntity = new DateTime();
			// The birth date is written only when the text parses. Text that cannot be parsed
			// leaves the stored date as it was.
			if (DateTime.TryParse(BirthDateTextBox.Text, CultureInfo.CreateSpecificCulture("en-EN"), System.Globalization.DateTimeStyles.None, out dtEntity))
				CurrentRecord.DateOfBirth.Value = dtEntity;

			// If no nation is selected, SelectedItem is null and the cast passes null through to
			// Nation.
			CurrentRecord.Nation = (FMRTE_Framework.GameObjects.Nation)NationComboBox.SelectedItem;

			if (selectedCity != FMRTE_Framework.Data.Data.City_Empty)
				CurrentRecord.CityOfBirth = selectedCity;

			// Each name is written only when it differs, so changing "smith" to "Smith" stores the
			// new name.
			if (FirstNameTextBox.Text.Equals(CurrentRecord.FirstName.Value, StringComparison.Ordinal) == false)
				CurrentRecord.FirstName = FirstNameTextBox.Text;

			if (LastNameTextBox.Text.Equals(CurrentRecord.LastName.Value, StringComparison.Ordinal) == false)
				CurrentRecord.LastName = LastNameTextBox.Text;

			if (CommonNameTextBox.Text.Equals(CurrentRecord.CommonName.Value, StringComparison.Ordinal) == false)
				CurrentRecord.CommonName = CommonNameTextBox.Text;

			// SUCCESS is returned on every path that completes.
			return FMRTE_Framework.Infrastructure.NORVATEC_Return.SUCCESS;
		}

		/// <summary>
		/// The page attaches this pair of handlers to the text box, the button and a transparent
		/// strip over the row. Moving the pointer between them keeps the button visible.
		/// </summary>
		private void FirstName_MouseEnter(object sender, MouseEventArgs e)
		{
			ChangeFirstNameButton.Visibility = System.Windows.Visibility.Visible;
		}

		private void FirstName_MouseLeave(object sender, MouseEventArgs e)
		{
			ChangeFirstNameButton.Visibility = System.Windows.Visibility.Hidden;
		}

		private void LastName_MouseEnter(object sender, MouseEventArgs e)
		{
			ChangeLastNameButton.Visibility = System.Windows.Visibility.Visible;
		}

		private void LastName_MouseLeave(object sender, MouseEventArgs e)
		{
			ChangeLastNameButton.Visibility = System.Windows.Visibility.Hidden;
		}

		private void CommonName_MouseEnter(object sender, MouseEventArgs e)
		{
			ChangeCommonNameButton.Visibility = System.Windows.Visibility.Visible;
		}

		private void CommonName_MouseLeave(object sender, MouseEventArgs e)
		{
			ChangeCommonNameButton.Visibility = System.Windows.Visibility.Hidden;
		}

		/// <summary>
		/// The city box is read-only, so the change button is the only control on this row that
		/// acts on the city.
		/// </summary>
		private void txtCityOfBirth_MouseEnter(object sender, MouseEventArgs e)
		{
			ChangeCityButton.Visibility = System.Windows.Visibility.Visible;
		}

		private void txtCityOfBirth_MouseLeave(object sender, MouseEventArgs e)
		{
			ChangeCityButton.Visibility = System.Windows.Visibility.Hidden;
		}
	}
}
