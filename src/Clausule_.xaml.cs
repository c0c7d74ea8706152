/*
 * Lets the user edit one contract clause: the type list is filled with every clause kind, the
 * value box is bound to the clause's Value, and rows are shown or hidden to suit the chosen kind.
 * BindClausule is the entry point and must be called after construction. It fills the list, binds
 * the value box, selects the clause's current kind and then calls UpdateUI to set visibility and
 * labels. All methods work on the single clause held in CurrentClausule.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;

using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Helpers;
using FMRTE_Framework.ViewModels;

namespace App2
{
    internal sealed partial class ClausuleEditor : UserControl
    {
        /// <summary>
        /// Read once as a field initializer, before the constructor body runs; every later step
        /// uses this reference unless other code assigns the public field.
        /// </summary>
        public FMRTE_Framework.GameObjects.Clausule CurrentClausule = NoClausule.Clause;

        public ClausuleEditor()
        {
            // Creates the named elements from the markup; BindClausule uses them, so it can only
            // run after this.
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the list must be filled before SelectedValue is set, or no item
        /// could match the clause's type.
        /// </summary>
        public void BindClausule()
        {
            wmTypeOfClausule();

            // The binding path is resolved against this DataContext, so it is set before the
            // binding is created.
            this.ValueTextBox.DataContext = CurrentClausule;
            // TextBox.Text binds two-way by default, and the PropertyChanged trigger writes each
            // keystroke back to the clause's Value rather than waiting for focus loss;
            // StringFormat only shapes the displayed text.
            this.ValueTextBox.SetBinding(TextBox.TextProperty, new Binding("Value")
            {
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                StringFormat = "{0}"
            });

            // Only these six kinds copy Value into the detail box; string concatenation turns a
            // null Value into an empty string. For every other kind the box keeps whatever text it
            // already had.
            if (CurrentClausule.Type == ClausuleType.Integer || CurrentClausule.Type == ClausuleType.IntegerSelection || CurrentClausule.Type == ClausuleType.String || CurrentClausule.Type == ClausuleType.StringSelection || CurrentClausule.Type == ClausuleType.Money || CurrentClausule.Type == ClausuleType.Percentage)
                this.DetailTextBox.Text = "" + CurrentClausule.Value;
            
            // Matched against each item's Key through SelectedValuePath, so a ClausuleType chooses
            // its KeyValuePair entry. A type not in the list leaves nothing selected, yet UpdateUI
            // below still runs for it.
            TypeSelector.SelectedValue = CurrentClausule.Type;
            
            // Called directly so the layout is correct even when setting SelectedValue did not
            // change the selection.
            UpdateUI(CurrentClausule.Type);
        }

        private void wmTypeOfClausule()
        {
            // Clearing first means calling BindClausule again does not add the twenty entries
            // twice.
            TypeSelector.Items.Clear();

            // Each item pairs a clause kind with its display text; some entries pass two keys to
            // TextFormatter.Normalize.
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.Integer, TextFormatter.Normalize("UI_CLAUSULE_INTEGER")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.IntegerBoolean, TextFormatter.Normalize("UI_CLAUSULE_INTEGER_BOOLEAN", "UI_CLAUSULE_BOOLEAN_BOUNDRIES")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.IntegerSelection, TextFormatter.Normalize("UI_CLAUSULE_INTEGER_SELECTION", "UI_CLAUSULE_INTEGER_SELECTION_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.IntegerSwitch, TextFormatter.Normalize("UI_CLAUSULE_INTEGER_SWITCH", "UI_CLAUSULE_INTEGER_SWITCH_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.String, TextFormatter.Normalize("UI_CLAUSULE_STRING", "UI_CLAUSULE_STRING_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.StringSelection, TextFormatter.Normalize("UI_CLAUSULE_STRING_SELECTION", "UI_CLAUSULE_STRING_SELECTION_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.Money, TextFormatter.Normalize("UI_CLAUSULE_MONEY")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.Percentage, TextFormatter.Normalize("UI_CLAUSULE_PERCENTAGE")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.Date, TextFormatter.Normalize("UI_CLAUSULE_DATE")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.Player, TextFormatter.Normalize("UI_CLAUSULE_PLAYER")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.Club, TextFormatter.Normalize("UI_CLAUSULE_CLUB")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.MoneyBoolean, TextFormatter.Normalize("UI_CLAUSULE_MONEY_BOOLEAN", "UI_CLAUSULE_MONEY_BOOLEAN_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.MoneySelection, TextFormatter.Normalize("UI_CLAUSULE_MONEY_SELECTION", "UI_CLAUSULE_MONEY_SELECTION_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.MoneySwitch, TextFormatter.Normalize("UI_CLAUSULE_MONEY_SWITCH", "UI_CLAUSULE_MONEY_SWITCH_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.PercentageBoolean, TextFormatter.Normalize("UI_CLAUSULE_PERCENTAGE_BOOLEAN", "UI_CLAUSULE_PERCENTAGE_BOOLEAN_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.PercentageSelection, TextFormatter.Normalize("UI_CLAUSULE_PERCENTAGE_SELECTION", "UI_CLAUSULE_PERCENTAGE_SELECTION_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.PercentageSwitch, TextFormatter.Normalize("UI_CLAUSULE_PERCENTAGE_SWITCH", "UI_CLAUSULE_PERCENTAGE_SWITCH_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.DateBoolean, TextFormatter.Normalize("UI_CLAUSULE_DATE_BOOLEAN", "UI_CLAUSULE_DATE_BOOLEAN_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.DateSelection, TextFormatter.Normalize("UI_CLAUSULE_DATE_SELECTION", "UI_CLAUSULE_DATE_SELECTION_DESCRIPTION")));
            TypeSelector.Items.Add(new KeyValuePair<ClausuleType, string>(ClausuleType.DateSwitch, TextFormatter.Normalize("UI_CLAUSULE_DATE_SWITCH", "UI_CLAUSULE_DATE_SWITCH_DESCRIPTION")));

            // The list shows each pair's text, while SelectedValue reads and writes the
            // ClausuleType key.
            TypeSelector.DisplayMemberPath = "Value";

            TypeSelector.SelectedValuePath = "Key";
        }
        /// <summary>
        /// Sets the layout for one clause kind, and every branch sets ParameterPanel's visibility
        /// so no earlier state carries over.
        /// </summary>
        private void UpdateUI(ClausuleType type)
        {
            // Both value parts start visible, so branches only need to collapse them, as
            // IntegerBoolean and StringSelection do.
            this.ValueLabel.Visibility = System.Windows.Visibility.Visible;
            this.ValueGrid.Visibility = System.Windows.Visibility.Visible;

            // These nine kinds take the description from CurrencyHelper; all others show a fixed
            // caption, and the Date branch below replaces it again.
            if (type == ClausuleType.Integer || type == ClausuleType.IntegerBoolean || type == ClausuleType.IntegerSelection || type == ClausuleType.IntegerSwitch || type == ClausuleType.Money || type == ClausuleType.MoneyBoolean || type == ClausuleType.MoneySelection || type == ClausuleType.MoneySwitch || type == ClausuleType.Percentage)
                this.DescriptionLabel.Content = CurrencyHelper.FormatValue(true);
            else
                this.DescriptionLabel.Content = "VALUE";

            // Each type lands in at most one branch of this chain. For example, MoneySelection
            // matches none, reaches the final else and ends with the value row visible and the
            // parameter panel collapsed.
            if (type == ClausuleType.Integer)
            {
                this.ParameterPanel.Visibility = System.Windows.Visibility.Visible;
                this.ParameterLabel.Content = TextFormatter.Normalize("Unlimited Boundries", "Χωρίς Περιορισμούς");
            }
            else if (type == ClausuleType.IntegerBoolean)
            {
                // A boolean integer clause uses only the parameter panel, so the value row is
                // hidden.
                this.ValueLabel.Visibility = System.Windows.Visibility.Collapsed;
                this.ValueGrid.Visibility = System.Windows.Visibility.Collapsed;
                this.ParameterPanel.Visibility = System.Windows.Visibility.Visible;
                this.ParameterLabel.Content = TextFormatter.Normalize("Boolean Boundries", "Περιορισμοί Τύπου ΝΑΙ/ΟΧΙ");
            }
            else if (type == ClausuleType.IntegerSelection)
            {
                this.ParameterPanel.Visibility = System.Windows.Visibility.Visible;
                this.ParameterLabel.Content = TextFormatter.Normalize("Selection Boundries", "Περιορισμοί Τύπου Επιλογής");
            }
            else if (type == ClausuleType.String || type == ClausuleType.Money || type == ClausuleType.Percentage)
            {
                this.ValueLabel.Visibility = System.Windows.Visibility.Visible;
                this.ValueGrid.Visibility = System.Windows.Visibility.Visible;
                // These kinds need no boundaries; ParameterLabel keeps its old text, but the panel
                // is hidden.
                this.ParameterPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (type == ClausuleType.MoneyBoolean)
            {
                this.ParameterPanel.Visibility = System.Windows.Visibility.Visible;
                this.ParameterLabel.Content = TextFormatter.Normalize("Boolean Boundries", "Περιορισμοί Τύπου ΝΑΙ/ΟΧΙ");
            }
            else if (type == ClausuleType.StringSelection)
            {
                // Like IntegerBoolean, only the parameter panel stays in view for a string
                // selection.
                this.ValueLabel.Visibility = System.Windows.Visibility.Collapsed;
                this.ValueGrid.Visibility = System.Windows.Visibility.Collapsed;
                this.ParameterLabel.Content = TextFormatter.Normalize("Selection Boundries", "Περιορισμοί Τύπου Επιλογής");
                this.ParameterPanel.Visibility = System.Windows.Visibility.Visible;
            }
            else if (type == ClausuleType.IntegerSwitch)
            {
                this.ValueLabel.Visibility = System.Windows.Visibility.Visible;
                this.ValueGrid.Visibility = System.Windows.Visibility.Visible;
                this.ParameterLabel.Content = TextFormatter.Normalize("Switch Boundries", "Switch Boundries");
                this.ParameterPanel.Visibility = System.Windows.Visibility.Visible;
            }
            else if (type == ClausuleType.Date)
            {
                // Overrides the caption chosen earlier in this method for Date only.
                this.DescriptionLabel.Content = TextFormatter.Normalize("Date Value", "Date Value");
                this.ValueLabel.Visibility = System.Windows.Visibility.Visible;
                this.ValueGrid.Visibility = System.Windows.Visibility.Visible;
                this.ParameterPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
            else this.ParameterPanel.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
