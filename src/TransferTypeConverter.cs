/*
 * Gives every TransferType the same label: one table string passed through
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
    [ValueConversion(typeof(TransferType), typeof(string))]
    sealed class TransferTypeConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The bound value is never read, so every transfer type, and even null, shows the same
            // text.
            return TextFormatter.Normalize(StringTable.GetString(86804));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Converting back ignores the text and always yields ObjectHolder.Value.
            return ObjectHolder.Value;
        }
    }
}
