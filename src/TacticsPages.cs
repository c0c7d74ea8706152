/*
 * The members the tactics pages' own files call but do not hold. The general position page:
 * ClearBindings takes the bindings off its text boxes before load binds them to the position
 * chosen, and its Import and Export buttons read and write the position being edited as a JSON
 * file the user picks. ListViewHelpers.TextBoxesOf gives the text boxes under an element.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace App2
{
    internal sealed partial class GeneralPositionPage
    {
        private void ClearBindings()
        {
            foreach (TextBox box in ListViewHelpers.TextBoxesOf(LayoutRoot))
            {
                BindingOperations.ClearBinding(box, TextBox.TextProperty);
            }
        }

        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == true)
            {
                JsonConvert.PopulateObject(File.ReadAllText(dialog.FileName), SelectedPosition);
                ClearBindings();
                BindPosition();
            }
        }

        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            if (dialog.ShowDialog() == true)
            {
                File.WriteAllText(dialog.FileName, JsonConvert.SerializeObject(SelectedPosition, Formatting.Indented));
            }
        }
    }

    internal sealed partial class ListViewHelpers
    {
        internal static IEnumerable<TextBox> TextBoxesOf(DependencyObject root)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(root))
            {
                if (child is TextBox box)
                {
                    yield return box;
                }
                else if (child is DependencyObject inner)
                {
                    foreach (TextBox nested in TextBoxesOf(inner))
                    {
                        yield return nested;
                    }
                }
            }
        }
    }
}
