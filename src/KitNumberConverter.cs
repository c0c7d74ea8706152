/*
 * Turns a KitNumber into a label by joining a table string, the value's ToString text and a
 * closing table string. The joined text then passes through TextFormatter.Normalize.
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
    [ValueConversion(typeof(KitNumber), typeof(string))]
    sealed class KitNumberConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A null or differently typed value makes this cast or the ToString call below throw,
            // and nothing here catches it.
            KitNumber kitnum = (KitNumber)value;
            return TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.GetString(86674), kitnum.ToString(), StringTable.GetString(6299)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Returns ObjectHolder.Value whatever the input, so edits to the label never change
            // the bound KitNumber.
            return ObjectHolder.Value;
        }
    }
}
