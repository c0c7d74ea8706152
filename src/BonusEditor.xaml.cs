/*
 * Lets the user pick a bonus type and edit the amount of the bonus held in SelectedBonus, with a
 * label beside the amount. The constructor only builds the controls. A caller sets SelectedBonus
 * if needed and then calls BindData. BindData fills the type list, binds the amount text to the
 * bonus and selects the bonus's current type, adding a fallback entry when that type is not one of
 * the listed ones.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Interaction logic for BonusEditor.xaml
    /// </summary>
    internal sealed partial class BonusEditor : UserControl
    {
        /// <summary>
        /// Only BindData reads this field, so replacing it takes effect at the next BindData call.
        /// </summary>
        public Bonus SelectedBonus = NoBonus.Reward;
        public BonusEditor()
        {
            this.InitializeComponent();
        }

        public void BindData() {
            PopulateType1();
            StatusLabel.Content = CurrencyHelper.FormatValue(TypeComboBox.SelectedValue == null);
            AmountTextBox.DataContext = SelectedBonus;
            // Text binding is two-way by default, and PropertyChanged writes each keystroke back
            // to Value. "0.##" shows at most two decimals, so 3.14159 shows as "3.14" and 7 as
            // "7".
            AmountTextBox.SetBinding(TextBox.TextProperty, new Binding("Value") { UpdateSourceTrigger=UpdateSourceTrigger.PropertyChanged, StringFormat="0.##"});
            // This matches each entry's Key because PopulateType1 set SelectedValuePath. If no
            // entry has that key, the selection stays null.
            TypeComboBox.SelectedValue = SelectedBonus.BonusType;
            //If the type isn't in the list, the Item hasn't been added to the game
            if (TypeComboBox.SelectedValue == null) {
                // The fallback entry uses the same key, so the next line can select it. It goes at
                // the end of the list.
                TypeComboBox.Items.Add(new KeyValuePair<BonusType, string>(SelectedBonus.BonusType, "ITEM WASN'T ADDED TO GAME YET " + SelectedBonus.BonusType));
                TypeComboBox.SelectedValue = SelectedBonus.BonusType;
            }
        }

        private void PopulateType1()
        {
            // Clearing first keeps repeated BindData calls from duplicating entries, and it also
            // drops any earlier fallback entry.
            TypeComboBox.Items.Clear();

            TypeComboBox.Items.Add(new KeyValuePair<BonusType, string>(BonusType.HP, TextFormatter.Normalize("BONUS_TYPE_HP")));
            TypeComboBox.Items.Add(new KeyValuePair<BonusType, string>(BonusType.SP, TextFormatter.Normalize("BONUS_TYPE_SP")));
            TypeComboBox.Items.Add(new KeyValuePair<BonusType, string>(BonusType.ATK, TextFormatter.Normalize("BONUS_TYPE_ATK")));
            TypeComboBox.Items.Add(new KeyValuePair<BonusType, string>(BonusType.DEF, TextFormatter.Normalize("BONUS_TYPE_DEF")));
            TypeComboBox.Items.Add(new KeyValuePair<BonusType, string>(BonusType.INT, TextFormatter.Normalize("BONUS_TYPE_INT")));
            TypeComboBox.Items.Add(new KeyValuePair<BonusType, string>(BonusType.LCK, TextFormatter.Normalize("BONUS_TYPE_LCK")));

            // Each entry displays its text and is selected by its BonusType key.
            TypeComboBox.DisplayMemberPath = @"Value";
            TypeComboBox.SelectedValuePath = @"Key";
        }

        private void cmbType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
