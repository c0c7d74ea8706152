/*
 * Static helpers for the editor's list views: sorting a ListView's items by a column, moving list
 * entries, copying to the clipboard, checking typed number text against the current culture, and
 * turning game object types into property name lists for column and filter choices. Sorting hands
 * the column string to ItemsFilterApplier and replaces ItemsSource with its result. The property
 * helpers share two rules, IsPropertyValueVisible and ResolveName, so CollectPropertyValues and
 * its nested groups hide and name properties the same way. None of the helpers keeps state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using FMRTE_Framework.GameObjects;
using BaseNationality = FMRTE_Framework.GameObjects.BaseObject;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace App2
{
    internal sealed partial class ListViewHelpers
    {
        public static void FilterAndSortListView(string column, ListSortDirection dirn, ListView lsvw)
        {
            string csort = column;

            try
            {
                // Two column strings from the string table are special: the first is swapped for
                // another sort key, and the second ends the method without changing the list.
                if (csort.Equals(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(42846)))
                {
                    csort = StringTable.cb063e64f6b522abe1318a66a59ec7f3b(42893);
                }
                else if (csort.Equals(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(42946)))
                {
                    return;
                }

                if (csort != "")
                {
                    // Descending order uses the same column string with a suffix from the string
                    // table appended, and ArrayHolder.Current is passed along either way.
                    if (dirn == ListSortDirection.Ascending)
                        lsvw.ItemsSource = ItemsFilterApplier.Sort(lsvw.ItemsSource.AsQueryable(), csort, ArrayHolder.Current);
                    else
                        lsvw.ItemsSource = ItemsFilterApplier.Sort(lsvw.ItemsSource.AsQueryable(), csort + StringTable.cb063e64f6b522abe1318a66a59ec7f3b(42969), ArrayHolder.Current);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null column or a null ItemsSource, ends up here and is
                // shown as the exception message and source without touching the list.
                MessageBoxResult result = MessageBox.Show(ex.Message + StringTable.cb063e64f6b522abe1318a66a59ec7f3b(20077) + ex.Source);
            }

        }

        /// <summary>
        /// Items between the two indices shift by one toward oldIndex, then the moved item goes
        /// into newIndex. For example, [A,B,C,D] with old 1 and new 3 becomes [A,C,D,D] after the
        /// loop and then [A,C,D,B]. An index outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void MoveListItem(List<string> list, int oldIndex, int newIndex)
        {
            var item = list[oldIndex];

            if (oldIndex < newIndex)
            {
                for (int i = oldIndex; i < newIndex; i++)
                {
                    list[i] = list[i + 1];
                }
                list[newIndex] = item;
            }
            else
            {
                for (int i = oldIndex; i > newIndex; i--)
                {
                    list[i] = list[i - 1];
                }
                list[newIndex] = item;
            } 
        }


        internal static void CopyToClipboard(string printContent)
        {
            try
            {
                System.Windows.Clipboard.SetText(printContent);
            }
            catch (Exception ex)
            {
                // Clipboard.SetText can throw when another process holds the clipboard or the text
                // is null, so the error is shown to the user and logged rather than passed to the
                // caller.
                MessageBoxResult result = MessageBox.Show("Could not set the clipboard text. The error message is:\n" + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                MainWindow4.LogError(ex);
            }
        }

        internal static bool IsRegexMatch(string s, string pattern)
        {
            // The match ignores case, and an invalid pattern throws ArgumentException out of this
            // method.
            if (Regex.IsMatch(s, pattern, RegexOptions.IgnoreCase))
            {
                return true;
            }
            else { return false; }
        }

        internal static int? ParseNullableInt(string str)
        {
            // Separators and percent signs are removed before parsing, so "12.500" or "12,500"
            // both parse as 12500. The caller never gets a fraction back.
            str = StripCurrencyText(str);
            decimal i = 0;
            if (decimal.TryParse(str, out i))
            {
                // decimal.ToInt32 truncates toward zero and throws OverflowException when the
                // value is outside the int range.
                return decimal.ToInt32(i);
            }
            else { return null; }
        }

        internal static string StripCurrencyText(string str)
        {
            if (string.IsNullOrEmpty(str)) return string.Empty;
            // Literal dot, comma and percent characters are removed first, then the current
            // culture's currency and group separators, so text typed in any common format loses
            // all its punctuation.
            return str.Replace(".", "")
                  .Replace(",", "").Replace("%", "")
                .Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator, "")
                .Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator, "")
                .Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
        }

        internal static string[] GetPropertyNames(Type t)
        {
            // Reflection returns properties in no guaranteed order, so the names come back in
            // whatever order GetProperties gives.
            string[] ts = new string[t.GetProperties().Length];

            for (int i = 0; i < t.GetProperties().Length; i++)
            {
                PropertyInfo p = t.GetProperties()[i];
                ts[i] = p.Name;
            }

            return ts;
        }

        internal static bool IsLocalizedNumeric(string str)
        {
            bool val = false;
            // Any sign, separator, currency, percent, per mille or infinity symbol of the current
            // culture makes the text fail at once.
            if ((str.Contains(NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator) ||
            str.Contains(NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator) ||
            str.Contains(NumberFormatInfo.CurrentInfo.CurrencySymbol) ||
            str.Contains(NumberFormatInfo.CurrentInfo.NegativeSign) ||
            str.Contains(NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol) ||
            str.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) ||
            str.Contains(NumberFormatInfo.CurrentInfo.NumberGroupSeparator) ||
            str.Contains(NumberFormatInfo.CurrentInfo.PercentDecimalSeparator) ||
            str.Contains(NumberFormatInfo.CurrentInfo.PercentGroupSeparator) ||
            str.Contains(NumberFormatInfo.CurrentInfo.PercentSymbol) ||
            str.Contains(NumberFormatInfo.CurrentInfo.PerMilleSymbol) ||
            str.Contains(NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol) ||
            str.Contains(NumberFormatInfo.CurrentInfo.PositiveSign)))
                return val;
            else
            {
                int length = str.Length;
                // An empty string stays false. Otherwise the result is true only if every
                // character passes char.IsDigit, which also accepts Unicode decimal digits beyond
                // 0 to 9.
                val = length > 0;
                for (int i = 0; i < length; ++i)
                {
                    char c = str[i];
                    val = val && char.IsDigit(c);
                }
                return val;
            }
        }

        internal static bool IsSignedNumeric(string str, int modType)
        {
            bool val = false;
            // With any modType other than 16, a sign character makes the text fail at once. With
            // 16, one leading sign is allowed and the rest goes on to the digit check below.
            if ((str.Contains(NumberFormatInfo.CurrentInfo.NegativeSign) || str.Contains(NumberFormatInfo.CurrentInfo.PositiveSign)) && modType != 16)
                return val;
            else
            {
                string sign = str.StartsWith(NumberFormatInfo.CurrentInfo.NegativeSign, StringComparison.Ordinal) ? NumberFormatInfo.CurrentInfo.NegativeSign
                    : str.StartsWith(NumberFormatInfo.CurrentInfo.PositiveSign, StringComparison.Ordinal) ? NumberFormatInfo.CurrentInfo.PositiveSign : "";
                if (modType == 16) str = str.Substring(sign.Length);
                int length = str.Length;
                val = length > 0;
                for (int i = 0; i < length; ++i)
                {
                    char c = str[i];
                    val = val && char.IsDigit(c);
                }
                return val;
            }
        }

        internal static bool IsDigitsOnly(string str)
        {
            bool val = false;
            int length = str.Length;
            // An empty string gives false. One non-digit character makes the whole result false.
            val = length > 0;
            for (int i = 0; i < length; ++i)
            {
                char c = str[i];
                val = val && char.IsDigit(c);
            }
            return val;
        }

        internal static int ParseDigitsToInt(string num)
        {
            int val = 0;
            bool isN = false;
            // The minus sign is only noted from the first character. The loop then removes every
            // non-digit character, so "-1,234" becomes "1234" and then -1234. If nothing parses,
            // TryParse leaves the value at 0.
            if (num[0] == '-') isN = true;

            for (int i = 0; i < num.Length; ++i)
            {
                if (char.IsDigit(num[i]) == false)
                {
                    num = num.Remove(i, 1);
                    i--;
                }
            }
            Int32.TryParse(num, out val);
            if (isN) val *= -1;
            return val;
        }

        /// <summary>
        /// Plain visible properties are added as name strings. A property whose type derives from
        /// BaseNationality is added as a nested List&lt;object&gt; of "name.child" strings instead.
        /// Children that derive from BaseNationality themselves are skipped, so grouping goes one
        /// level deep, and empty groups are dropped.
        /// </summary>
        internal static List<object> CollectPropertyValues(Type t, Type[] propertiesToRemove = null, bool parentOnly = false, string parentName = "")
        {
            List<object> tsTest = new List<object>();
            var type = t;

            PropertyInfo[] props = GetPropertyValuesRemoveUnwanted(type, propertiesToRemove);

            foreach (PropertyInfo prop in props)
            {
                // With parentOnly set, only properties of class type are kept, at both the top
                // level and the child level.
                if (parentOnly == true && prop.PropertyType.IsClass == false) continue;
                if (IsPropertyValueVisible(prop) == false) continue;

                string name = parentName + ResolveName(prop);

                type = prop.PropertyType;
                var preProps = GetPropertyValuesRemoveUnwanted(prop.PropertyType, propertiesToRemove);
                List<object> hasChild = new List<object>();

                if (type.IsSubclassOf(typeof(BaseNationality)))
                {

                    foreach (PropertyInfo childProp in preProps)
                    {
                        if (parentOnly == true && childProp.PropertyType.IsClass == false) continue;
                        if (IsPropertyValueVisible(childProp) == false) continue;
                        if (childProp.PropertyType.IsSubclassOf(typeof(BaseNationality))) continue;

                        hasChild.Add(name + "." + ResolveName(childProp));
                    }
                    if (hasChild.Count > 0)
                    {
                        tsTest.Add(hasChild);
                    }
                }
                else
                    tsTest.Add(name);
            }


            return tsTest;
        }

        private static PropertyInfo[] GetPropertyValuesRemoveUnwanted(Type t, Type[] propertiesToRemove = null)
        {
            // Properties are dropped when their PropertyType appears in propertiesToRemove. A null
            // array keeps every property.
            if (propertiesToRemove == null) return t.GetProperties();

            PropertyInfo[] val = t.GetProperties().Where(s => propertiesToRemove.Contains(s.PropertyType) == false).ToArray();

            return val;
        }

        private static string ResolveName(PropertyInfo prop)
        {
            string val = prop.Name;

            var attributes = prop.GetCustomAttributes(typeof(InternationalizedNameAttribute), false);
            // The display name from the last InternationalizedNameAttribute wins. Without one, the
            // plain property name is used.
            foreach (InternationalizedNameAttribute att in attributes)
            {
                val = att.Name;
            }

            return val;
        }

        private static bool IsPropertyValueVisible(PropertyInfo prop)
        {
            var attributes = prop.GetCustomAttributes(typeof(ShowInGUI), false);
            foreach (ShowInGUI att in attributes)
            {
                // An explicit ShowInGUI attribute with Visable false hides the property even if it
                // is a BaseNationality subtype.
                if (att.Visable == false) return false;
            }

            // BaseNationality subtypes count as visible even when read-only. Any other property
            // must have both a getter and a setter and must not contain "Get" in its name.
            if (prop.PropertyType.IsSubclassOf(typeof(BaseNationality))) return true;

            if (prop.CanWrite == false || prop.CanRead == false || prop.Name.Contains("Get")) return false;

            return true;

        }

        internal static PropertyInfo FindPropertyPath(string propName, Type type = null)
        {
            // Without a type, the first dotted segment is resolved with Type.GetType and removed
            // from the path. That call needs a namespace-qualified name, so "A.B.C" only works if
            // "A" resolves to a type.
            if (type == null)
            {
                string test = propName;
                var set = test.Split('.');
                type = Type.GetType(set[0]);
                propName = propName.Replace(set[0] + ".", "");
                if (type == null) return null;
            }

            PropertyInfo val = null;
            var propNameArray = propName.Split('.');

            // Each segment is looked up on the type of the one before it, and the PropertyInfo of
            // the last segment is returned.
            foreach (var name in propNameArray)
            {
                val = type.GetProperty(name);
                if (val == null) return null;
                type = val.PropertyType;
            }

            return val;
        }

        /// <summary>
        /// Compares pairs by key with the default comparer for TKey, for sorting key/value lists by
        /// key.
        /// </summary>
        internal sealed class KeyComparer<TKey, TValue> : IComparer<KeyValuePair<TKey, TValue>>
        {
            public int Compare(KeyValuePair<TKey, TValue> x, KeyValuePair<TKey, TValue> y)
            {
                return Comparer<TKey>.Default.Compare(x.Key, y.Key);
            }
        }

        /// <summary>
        /// Compares pairs by value with the default comparer for TValue, leaving the keys out of
        /// the ordering.
        /// </summary>
        internal sealed class ValueComparer<TKey, TValue> : IComparer<KeyValuePair<TKey, TValue>>
        {
            public int Compare(KeyValuePair<TKey, TValue> x, KeyValuePair<TKey, TValue> y)
            {
                return Comparer<TValue>.Default.Compare(x.Value, y.Value);
            }
        }
    }
}
