/*
 * The filter editor's choice of what it filters: the change button offers every kind of value as
 * a menu, and a chosen kind gets its two value boxes (text boxes for numbers and text, dates, or
 * lists) and its operators. The second box shows only for "between"; the remove button takes the
 * editor off the panel that holds it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App2
{
    internal sealed partial class FilterEditor : UserControl
    {
        private void InitializeEditor() => InitializeComponent();

        private void btnChangeFilter(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = new ContextMenu();
            foreach (FilterDataType type in Enum.GetValues(typeof(FilterDataType)))
            {
                MenuItem item = new MenuItem { Header = type.ToString(), Tag = type };
                item.Click += MnItem_Click;
                menu.Items.Add(item);
            }
            menu.PlacementTarget = ChangeFilterButton;
            menu.IsOpen = true;
        }

        private void ChangeFilter(object tag)
        {
            DataType = (FilterDataType)tag;
            TitleLabel.Content = tag.ToString();
            switch (DataType)
            {
                case FilterDataType.DateTime:
                    PrimaryValueControl = new DatePicker();
                    SecondaryValueControl = new DatePicker();
                    break;
                case FilterDataType.Double:
                case FilterDataType.Int32:
                case FilterDataType.Int16:
                case FilterDataType.SByte:
                case FilterDataType.Byte:
                case FilterDataType.String:
                    PrimaryValueControl = new TextBox();
                    SecondaryValueControl = new TextBox();
                    break;
                default:
                    PrimaryValueControl = new ComboBox();
                    SecondaryValueControl = new ComboBox();
                    break;
            }
            ContainerPanel.Children.Clear();
            ContainerPanel.Children.Add(PrimaryValueControl);
            ContainerPanel.Children.Add(SecondaryValueControl);
            FillCompareOperators();
        }

        private void cmbCompareType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SecondaryValueControl == null || CompareComboBox.SelectedValue == null) return;
            SecondaryValueControl.Visibility = (CompareOperator)CompareComboBox.SelectedValue == CompareOperator.Between ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        private void btnRemoveMe_Click(object sender, RoutedEventArgs e)
        {
            (Parent as Panel)?.Children.Remove(this);
        }
    }
}
