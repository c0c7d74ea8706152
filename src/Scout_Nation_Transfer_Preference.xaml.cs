/*
 * Edits a nation transfer preference. LoadPreference stores the object, fills the nation list and
 * binds four text boxes to its fee, free share, per-player limit and attribute cap.
 * CommitSelection later writes the chosen nation back, so LoadPreference must run first because
 * the field starts out null.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class NationTransferPreferenceEditor : UserControl
    {
        NationTransferPreference currentTactics = null;

        public NationTransferPreferenceEditor()
        {
            InitializeComponent();
        }

        void reloadNations()
        {
            // Items.Clear is only allowed while ItemsSource is unset, so the source is detached
            // first.
            NationComboBox.ItemsSource = null;
            NationComboBox.Items.Clear();
            NationComboBox.ItemsSource = GameDatabase.Nations.OrderBy(n => n.ToString()).ToList();
            NationComboBox.DisplayMemberPath = string.Empty;
            NationComboBox.SelectedValuePath = "Id";
        }

        public void LoadPreference(NationTransferPreference preference)
        {
            currentTactics = preference;
            reloadNations();

            // Box numbering does not follow field order: One is the fee, Three the free share, Two
            // the limit and Four the cap. Each edit reaches the preference on every keystroke.
            ValueTextBoxOne.DataContext = currentTactics;
            ValueTextBoxOne.SetBinding(TextBox.TextProperty, new Binding("TransferFee") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            ValueTextBoxThree.DataContext = currentTactics;
            ValueTextBoxThree.SetBinding(TextBox.TextProperty, new Binding("PercentArrivedFree") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            ValueTextBoxTwo.DataContext = currentTactics;
            ValueTextBoxTwo.SetBinding(TextBox.TextProperty, new Binding("LimitPerPlayer") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            ValueTextBoxFour.DataContext = currentTactics;
            ValueTextBoxFour.SetBinding(TextBox.TextProperty, new Binding("AttributeCap") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

            // Runs after reloadNations so that an item with this Id exists to be selected.
            NationComboBox.SelectedValue = currentTactics.Nation.Id;
        }

        public void CommitSelection()
        {
            try
            {
                currentTactics.Nation = (Nation)NationComboBox.SelectedItem;
                ListViewHelpers.Update(IntConstants.Get(79792), this);
            }
            catch
            {
            }
        }
    }

}
