/*
 * Members of the contract, clause, objective, retirement and training-position pages that their
 * own files call or their markup names but do not hold: event handlers and the small steps the
 * pages run. Each does the work its name and its callers imply.
 */
using System.Windows;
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
            ListViewHelpers.ColourByValue((TextBox)sender);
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
}
