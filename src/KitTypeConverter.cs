/*
 * Turns a KitTypes value into a label in three parts: a table string, the value's ToString text,
 * and the closing table string the other label converters also use. The result is then passed
 * through TextFormatter.Normalize.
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
    [ValueConversion(typeof(KitTypes), typeof(string))]
    sealed class KitTypeConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A null value or one of another type throws here or at the ToString call below.
            KitTypes kit = (KitTypes)value;
            return TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.GetString(86739), kit.ToString(), StringTable.GetString(6299)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Converting back ignores the label and always yields ObjectHolder.Value.
            return ObjectHolder.Value;
        }
    }
}
