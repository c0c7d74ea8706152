/*
 * Builds a horizontal-or-vertical StackPanel of up to five buttons from a multi-binding's values:
 * four bool entries each add one button, and a byte entry adds a fifth button when it exceeds a
 * threshold. Each entry is read at an index taken from IntConstants, so the binding must supply
 * its values in the order those indices expect. Buttons are always added in the same fixed order,
 * all with one shared size, and they take their styles from application resources. ConvertBack is
 * unsupported, so the binding can only run one way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Ink;
using System.Windows.Annotations;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using System.Windows.Media.Media3D;

namespace App2 {
    [ValueConversion(typeof(object[]), typeof(ContentPresenter))]
    sealed class ButtonPanelConverter : IMultiValueConverter {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Width and height are read once and reused for every button, so all buttons in the
            // panel come out the same size.
            int buttonWidth = IntConstants.Get(79348);
            int buttonHeight = IntConstants.Get(79352);
            StackPanel newPanel = new StackPanel {
                Orientation = (Orientation)IntConstants.Get(79336)
            };

            StackPanel panel;

            panel = newPanel;
            // The single-argument Thickness applies the same margin to all four sides of the
            // panel.
            panel.Margin = new Thickness(IntConstants.GetDouble(79340));
            panel.VerticalAlignment = (VerticalAlignment)IntConstants.Get(79356);
            panel.HorizontalAlignment = (HorizontalAlignment)IntConstants.Get(79360);
            // If any entry is missing, null or of the wrong boxed type, the exception jumps to the
            // empty catch. Buttons added before the failure stay in the panel, so a partial panel
            // is returned. For example, if the third entry is null, only the first two buttons can
            // appear.
            try {
                // Unboxing needs a boxed bool exactly; any other type throws and ends the button
                // building here.
                if ((bool)values[IntConstants.Get(79364)]) {
                    Button buttonEdit = new Button {
                        Content = TextFormatter.Normalize("Files", "Edit"),
                        Height = buttonHeight,
                        Width = buttonWidth,
                        ToolTip = TextFormatter.Normalize(StringTable.GetString(85359)),
                        Style = StyleAs.AsStyle(Application.Current.TryFindResource("PrimaryButtonStyle"))
                    };

                    Button filesButton;

                    filesButton = buttonEdit;
                    // The four-value Thickness sets the left, top, right and bottom margins
                    // separately, so each button can have its own spacing.
                    filesButton.Margin = new Thickness(IntConstants.GetDouble(79368), IntConstants.GetDouble(79376), IntConstants.GetDouble(79384), IntConstants.GetDouble(79392));
                    int filesIndex = panel.Children.Add(filesButton);
                }

                if ((bool)values[IntConstants.Get(79400)]) {
                    Button button = new Button();
                    button.Content = TextFormatter.Normalize("Lock", "Edit");
                    button.Height = buttonHeight;
                    button.Width = buttonWidth;
                    button.ToolTip = TextFormatter.Normalize(StringTable.GetString(85648));
                    Button lockButton = button;
                    lockButton.Style = StyleAs.AsStyle(Application.Current.TryFindResource("PrimaryButtonStyle"));
                    lockButton.Margin = new Thickness(IntConstants.GetDouble(79404), IntConstants.GetDouble(79412), IntConstants.GetDouble(79420), IntConstants.GetDouble(79428));
                    panel.Children.Add(lockButton);
                }

                if ((bool)values[IntConstants.Get(79436)]) {
                    Button button = new Button();
                    button.Content = TextFormatter.Normalize("Open", "Edit");
                    button.Height = buttonHeight;
                    button.Width = buttonWidth;
                    button.ToolTip = TextFormatter.Normalize(StringTable.GetString(85942));
                    Button openButton = button;
                    // Both Open buttons use MiniPrimaryButtonStyle, while the Edit, Lock and Book
                    // buttons use PrimaryButtonStyle.
                    openButton.Style = StyleAs.AsStyle(Application.Current.TryFindResource("MiniPrimaryButtonStyle"));
                    openButton.Margin = new Thickness(IntConstants.GetDouble(79440), IntConstants.GetDouble(79448), IntConstants.GetDouble(79456), IntConstants.GetDouble(79464));
                    panel.Children.Add(openButton);
                }

                // This button has the same content and style as the one above and differs only in
                // its tooltip and margin; when both flags are true, both buttons appear.
                if ((bool)values[IntConstants.Get(79472)]) {
                    Button button = new Button();
                    button.Content = TextFormatter.Normalize("Open", "Edit");
                    button.Height = buttonHeight;
                    button.Width = buttonWidth;
                    button.ToolTip = TextFormatter.Normalize(StringTable.GetString(86243));
                    Button secondOpenButton = button;
                    secondOpenButton.Style = StyleAs.AsStyle(Application.Current.TryFindResource("MiniPrimaryButtonStyle"));
                    secondOpenButton.Margin = new Thickness(IntConstants.GetDouble(79476), IntConstants.GetDouble(79484), IntConstants.GetDouble(79492), IntConstants.GetDouble(79500));
                    int secondOpenIndex = panel.Children.Add(secondOpenButton);
                }

                // The entry must be a boxed byte, because a boxed int would fail to unbox and be
                // caught. The byte is widened to int before it is compared with the threshold.
                if ((byte)values[IntConstants.Get(79508)] > IntConstants.Get(79512)) {
                    Button button = new Button();
                    button.Content = TextFormatter.Normalize("Book", "Edit");
                    button.Height = buttonHeight;
                    button.Width = buttonWidth;
                    button.ToolTip = TextFormatter.Normalize(StringTable.GetString(86499));
                    Button bookButton = button;
                    bookButton.Style = StyleAs.AsStyle(Application.Current.TryFindResource("PrimaryButtonStyle"));
                    bookButton.Margin = new Thickness(IntConstants.GetDouble(79516), IntConstants.GetDouble(79524), IntConstants.GetDouble(79532), IntConstants.GetDouble(79540));
                    panel.Children.Add(bookButton);
                }
            } catch {
            }

            // A new panel is built on every call, so each binding update gets its own set of
            // buttons.
            return panel;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            // Any attempt to convert back throws, so the binding must be one-way.
            throw new NotSupportedException();
        }
    }
}
