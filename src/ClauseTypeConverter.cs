/*
 * Labels a ClauseType by joining a table string, the value's ToString text and the shared closing
 * table string. The joined text is then passed through TextFormatter.Normalize, in the same way as
 * the kit converters.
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
    [ValueConversion(typeof(ClauseType), typeof(string))]
    sealed class ClauseTypeConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A null or non-ClauseType value throws at this cast or at ToString, and the exception
            // is not caught here.
            ClauseType ct = (ClauseType)value;
            return TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.GetString(86948), ct.ToString(), StringTable.GetString(6299)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Converting back ignores the label and always yields ObjectHolder.Value.
            return ObjectHolder.Value;
        }
    }
}
