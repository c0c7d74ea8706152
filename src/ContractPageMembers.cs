/*
 * Members of the contract, clause, objective, retirement and training-position pages that their
 * own files call or their markup names but do not hold: event handlers and the small steps the
 * pages run. Each does the work its name and its callers imply.
 */
using System.Linq;
using System.Windows;
using FMRTE_Framework.Helpers;
using System.Windows.Controls;
using System.Windows.Input;

namespace App2
{
    internal sealed partial class KnowledgeEditor
    {
        /// <summary>
        /// Shows the objective value as the progress bar's position and as the value label.
        /// </summary>
        private void UpdateProgress(byte value)
        {
            this.progressBar.Value = value;
            this.labelValue.Content = value;
        }

        /// <summary>
        /// A click on the item shows the entry afresh.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// The change button writes the edited stance and value back.
        /// </summary>
        private void btnChangeObject_Click(object sender, RoutedEventArgs e)
        {
            SaveValue();
        }
    }

    internal sealed partial class TrainingPositionView
    {
        /// <summary>
        /// When the user leaves the box, its text is coloured by the value typed.
        /// </summary>
        private void TextBoxColoured_LostFocus(object sender, RoutedEventArgs e)
        {
            RatingColours.Colour(sender);
        }
    }

    internal sealed partial class RetireDatePage
    {
        /// <summary>
        /// The markup's change-person button: no code names a picker of another person for the
        /// retirement, so the click changes nothing.
        /// </summary>
        private void btnChangePlayer_Click(object sender, RoutedEventArgs e)
        {
        }
    }

    internal sealed partial class ClausuleEditor
    {
        /// <summary>
        /// A kind picked in the list becomes the clause's kind, and the rows follow it.
        /// </summary>
        private void cmbType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (TypeSelector.SelectedValue is ClausuleType type)
            {
                CurrentClausule.Type = type;
                UpdateUI(type);
            }
        }
    }

    internal sealed partial class ContractPage
    {
        /// <summary>
        /// Shows the clause group for the picked transfer: its fee and the player it moved.
        /// </summary>
        private void displayStops(int index)
        {
            FMRTE_Framework.GameObjects.TransferInfo transfer = _theTransfers[index];
            this.ClauseGroup.Visibility = System.Windows.Visibility.Visible;
            this.ClauseNameLabel.Content = transfer.Player.Fullname;
            this.ClauseAmountBox.Text = transfer.Fee.ToString();
        }
    }

    internal sealed partial class ClausuleEditorPage
    {
        /// <summary>
        /// The player at the record's address, whom every handler reads, and the choice lists.
        /// </summary>
        public override void load(uint ptr)
        {
            player = FMRTE_Framework.GameObjects.Player.GetPlayer(ptr);
            PopulateComboBoxes();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearForm();
        }

        /// <summary>
        /// Empties the form's text boxes and choices and the clause editors added to it.
        /// </summary>
        private void ClearForm()
        {
            foreach (TextBox box in new[] { TextBoxPlayerName, TextBoxNumberOne, TextBoxNumberTwo, TextBoxNumberThree, TextBoxNumberFour, TextBoxNumberFive, TextBoxClausuleOne, TextBoxClausuleTwo, TextBoxClausuleThree, TextBoxClausuleFour, TextBoxBonusOne, TextBoxBonusTwo, TextBoxBonusThree, TextBoxBonusFour, TextBoxBonusFive })
                box.Clear();
            foreach (ComboBox box in new[] { ComboBoxUnhappiness, ComboBoxTeamStatus, ComboBoxLevel, ComboBoxPriority })
                box.SelectedIndex = -1;
            StackPanelClausules.Children.Clear();
        }
    }

    internal sealed partial class ClubEditor
    {
        /// <summary>
        /// Shows the clause group for the picked clause: its kind and its value.
        /// </summary>
        private void parseDetail(int index)
        {
            FMRTE_Framework.GameObjects.PlayerClause clause = clauses[index];
            this.clauseGroupBox.Visibility = System.Windows.Visibility.Visible;
            this.clauseLabelOne.Content = clause.Type;
            this.clauseTextOne.Text = clause.Value.ToString();
        }
    }

    internal sealed partial class ScoutReportWindow
    {
        /// <summary>
        /// Sets the figures in the grid's rows to the right of their boxes, as numbers are shown.
        /// </summary>
        private void ApplyPageStyle(Grid grid)
        {
            foreach (object row in grid.Children)
            {
                if (row is Grid cells)
                {
                    foreach (object cell in cells.Children)
                    {
                        if (cell is TextBox box)
                            box.TextAlignment = TextAlignment.Right;
                    }
                }
            }
        }
    }

    internal sealed partial class StaffEditorPage
    {
        private void TextBoxColoured_LostFocus(object sender, RoutedEventArgs e)
        {
            RatingColours.Colour(sender);
        }

        /// <summary>
        /// A box bound to another record is coloured by its new value.
        /// </summary>
        private void TextBoxColoured_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            RatingColours.Colour(sender);
        }

        /// <summary>
        /// Lets only digits into the box.
        /// </summary>
        private void PositiveOnly_TextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !e.Text.All(char.IsDigit);
        }

        private void btnChangeFirstName_Click(object sender, RoutedEventArgs e)
        {
            PersonFirstNameSetter.Invoke(this.Staff, this.FirstNameBox.Text);
        }

        private void btnChangeLastName_Click(object sender, RoutedEventArgs e)
        {
            PersonSecondNameSetter.Invoke(this.Staff, this.LastNameBox.Text);
        }

        private void btnChangeCommonName_Click(object sender, RoutedEventArgs e)
        {
            SingletonSixtyNine.Invoke(this.Staff, this.CommonNameBox.Text);
        }

        /// <summary>
        /// Empties every text box of the page before a record is shown.
        /// </summary>
        private void ResetControls()
        {
            foreach (TextBox box in ListViewHelpers.TextBoxesOf(this.MainGrid))
                box.Clear();
        }

        /// <summary>
        /// Steps each value of the group by step, as far as the limit (upwards for a positive
        /// step, downwards for a negative one); a value already past it stays.
        /// </summary>
        private void SetValueForPlayingStats(int key, GroupBox group, sbyte step, byte limit)
        {
            ListViewHelpers.Log(key, this);
            ListViewHelpers.StepValues(ListViewHelpers.TextBoxesOf(group), step, limit);
        }

        /// <summary>
        /// Gives every value of the group the preset's value.
        /// </summary>
        private void ApplyPresetToGroup(int key, GroupBox group, sbyte value)
        {
            ListViewHelpers.Log(key, this);
            ListViewHelpers.ApplyPreset(ListViewHelpers.TextBoxesOf(group), value);
        }
    }

    internal sealed partial class PlayerListView
    {
        /// <summary>
        /// A column for each member name the settings list, headed by the name and showing that
        /// member of each player.
        /// </summary>
        private void AddPlayerColumns()
        {
            foreach (string column in PlayerListColumnsReader.Invoke(AppPaths.Configuration))
                PlayerColumns.Columns.Add(new GridViewColumn { Header = column, DisplayMemberBinding = new System.Windows.Data.Binding(column) });
        }

        /// <summary>
        /// Copies the selected players' names.
        /// </summary>
        private void MenuCopyName_Click(object sender, RoutedEventArgs e) => ListViewHelpers.CopyNames(this.PlayerList);

        /// <summary>
        /// The profile-tracking item: a history point of each selected player.
        /// </summary>
        private void MenuNewHistoryPoint_Click(object sender, RoutedEventArgs e) => ListViewHelpers.AddHistoryPoints(this.PlayerList);

        /// <summary>
        /// A double-click in the list opens the chosen player in the main window.
        /// </summary>
        private void listItem_Click(object sender, RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(this.PlayerList.SelectedItem);
    }
}
