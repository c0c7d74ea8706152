/*
 * The colouring of the rating boxes that the staff and player pages wire to TextBoxColoured_*:
 * a box's text takes the colour of the band its number falls in (1-5, 6-10, 11-15, 16-20), the
 * legend lists the four bands in their colours, and a group's boxes are coloured or set back to
 * the plain text colour as the colour preference (a number, nonzero for on) says. The bands'
 * colours are the skin's attribute colours (low, normal, good, excellent), as the main window
 * reads them when it applies the skin; a skin without one leaves that band plain.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace App2
{
    internal static class RatingColours
    {
        private static Brush[] Bands()
        {
            MainWindow4 window = MainWindow4.GetInstance();
            return new Brush[] { window.ProfileColors_low_attribute, window.ProfileColors_normal_attribute, window.ProfileColors_good_attribute, window.ProfileColors_excellent_attribute };
        }

        internal static void Colour(object sender)
        {
            TextBox box = (TextBox)sender;
            Brush band = null;
            if (int.TryParse(box.Text, out int value) && value > 0)
                band = Bands()[System.Math.Min(value - 1, 19) / 5];
            if (band != null)
                box.Foreground = band;
            else
                box.ClearValue(Control.ForegroundProperty);
        }

        internal static void FillLegend(Panel legend)
        {
            legend.Children.Clear();
            Brush[] bands = Bands();
            for (int i = 0; i < bands.Length; i++)
            {
                Label label = new Label { Content = (i * 5 + 1) + "-" + (i * 5 + 5) };
                if (bands[i] != null) label.Foreground = bands[i];
                legend.Children.Add(label);
            }
        }

        internal static void ApplyPreference(int enabled, DependencyObject group)
        {
            if (group is TextBox box)
            {
                if (enabled != 0) Colour(box);
                else box.ClearValue(Control.ForegroundProperty);
            }
            foreach (object child in LogicalTreeHelper.GetChildren(group))
                if (child is DependencyObject inner) ApplyPreference(enabled, inner);
        }
    }

    internal sealed partial class PlayerPage : PageBase
    {
        private void TextBoxColoured_LostFocus(object sender, RoutedEventArgs e) => RatingColours.Colour(sender);

        private void TextBoxColoured_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) => RatingColours.Colour(sender);

        private void load_ColorLegend() => RatingColours.FillLegend(SecondaryStackPanel);
    }
}
