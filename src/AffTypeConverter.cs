/*
 * Labels an AffType from the FMRTE_GUI.Pages namespace. It joins a table string, the value's
 * ToString text and the shared closing table string, then passes the result through
 * TextFormatter.Normalize.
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
using FMRTE_Framework.GameObjects;

namespace App2 {
    [ValueConversion(typeof(FMRTE_GUI.Pages.AffType), typeof(string))]
    sealed class AffTypeConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value must be an FMRTE_GUI.Pages.AffType; any other value, or null, throws here
            // or at ToString below.
            FMRTE_GUI.Pages.AffType kit = (FMRTE_GUI.Pages.AffType)value;
            return TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.GetString(87031), kit.ToString(), StringTable.GetString(6299)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Converting back ignores the label and always yields ObjectHolder.Value, so the bound
            // AffType is never changed.
            return ObjectHolder.Value;
        }
    }
}
