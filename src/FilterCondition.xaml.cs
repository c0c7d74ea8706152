/*
 * Fills the operator combo box with choices suited to DataType and sizes the value controls, then
 * later turns what the user entered into typed values alongside the chosen operator. Both methods
 * read the shared DataType and value-control fields, so these must be set to matching controls
 * before FillCompareOperators runs and before ReadFilterValues is called. Numeric and date types read both
 * controls so a range can have two bounds; every other type reads only the primary control and
 * leaves the second value null. Menu item clicks pass the item's Tag on to ChangeFilter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class FilterEditor : UserControl
    {
        /// <summary>
        /// Values run from 0 to 4 in declared order, and AddOperator reaches them by casting an
        /// int, which does no range check, so an int outside 0–4 yields an unnamed operator rather
        /// than an error.
        /// </summary>
        public enum CompareOperator { Equal, NotEqual, GreaterThan, LessThan, Between }
        public enum FilterDataType { PlayerPosition, TeamStatus, Nation, Double, Boolean, Int32, Int16, SByte, Byte, String, DateTime, Club, ItemValue, KeyValue }

        public FilterDataType DataType;
        public CompareOperator CompareType;
        public object EmptyValue = ObjectHolder.Value;
        /// <summary>
        /// ReadFilterValues casts these with as to TextBox, DatePicker or ComboBox depending on
        /// DataType, so each must be replaced by a control of that kind first; a mismatch leaves
        /// null and the next member access throws NullReferenceException.
        /// </summary>
        public Control PrimaryValueControl = NoValueControl.Host;
        public Control SecondaryValueControl = NoValueControl.Host;

        public FilterEditor()
        {
            InitializeEditor();
        }

        void MnItem_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException if the routed event's source is not a MenuItem.
            ChangeFilter(((MenuItem)e.Source).Tag);
        }

        /// <summary>
        /// Each entry is a KeyValuePair whose key is the operator and whose value is the label, so
        /// the combo box's display and value paths can pick one member each.
        /// </summary>
        private void AddOperator(int operatorKey, int textKey)
        {
            CompareComboBox.Items.Add(new KeyValuePair<CompareOperator, string>((CompareOperator)IntConstants.Get(operatorKey), TextFormatter.Normalize(StringTable.Get(textKey))));
        }

        private void FillCompareOperators()
        {
            // Clearing first keeps a change of DataType from leaving the old type's operators in
            // the list.
            CompareComboBox.Items.Clear();
            // Date and numeric types get five operators, Club, String and KeyValue get two, and
            // the remaining list types get one; a type matching no case leaves the list empty but
            // still applies the selection index below.
            switch (DataType)
            {
                case FilterDataType.DateTime:
                    AddOperator(82744, 105805);
                    AddOperator(82748, 105892);
                    AddOperator(82752, 105973);
                    AddOperator(82756, 106038);
                    AddOperator(82760, 106099);

                    // ReadFilterValues unboxes SelectedValue straight to CompareOperator, so this
                    // path must resolve to the pair's operator member or that cast fails.
                    CompareComboBox.SelectedValuePath = StringTable.Get(55887);
                    CompareComboBox.DisplayMemberPath = StringTable.Get(3655);

                    PrimaryValueControl.Width = IntConstants.GetDouble(82764);
                    SecondaryValueControl.Width = IntConstants.GetDouble(82772);
                    break;

                case FilterDataType.PlayerPosition:
                case FilterDataType.TeamStatus:
                case FilterDataType.Nation:
                case FilterDataType.Boolean:
                case FilterDataType.ItemValue:
                    AddOperator(82780, 106038);

                    CompareComboBox.SelectedValuePath = StringTable.Get(55887);
                    CompareComboBox.DisplayMemberPath = StringTable.Get(3655);

                    PrimaryValueControl.Width = IntConstants.GetDouble(82784);
                    break;

                case FilterDataType.Club:
                    AddOperator(82792, 106038);
                    AddOperator(82796, 106099);

                    CompareComboBox.SelectedValuePath = StringTable.Get(55887);
                    CompareComboBox.DisplayMemberPath = StringTable.Get(3655);

                    PrimaryValueControl.Width = IntConstants.GetDouble(82800);
                    break;

                case FilterDataType.Double:
                case FilterDataType.Int32:
                case FilterDataType.Int16:
                case FilterDataType.SByte:
                case FilterDataType.Byte:
                    AddOperator(82808, 105805);
                    AddOperator(82812, 105892);
                    AddOperator(82816, 105973);
                    AddOperator(82820, 106038);
                    AddOperator(82824, 106099);

                    CompareComboBox.SelectedValuePath = StringTable.Get(55887);
                    CompareComboBox.DisplayMemberPath = StringTable.Get(3655);

                    PrimaryValueControl.Width = IntConstants.GetDouble(82828);
                    SecondaryValueControl.Width = IntConstants.GetDouble(82836);
                    break;

                case FilterDataType.String:
                    AddOperator(82844, 106038);
                    AddOperator(82848, 106099);

                    CompareComboBox.SelectedValuePath = StringTable.Get(55887);
                    CompareComboBox.DisplayMemberPath = StringTable.Get(3655);

                    PrimaryValueControl.Width = IntConstants.GetDouble(82852);
                    break;

                case FilterDataType.KeyValue:
                    AddOperator(82860, 106038);
                    AddOperator(82864, 106099);

                    CompareComboBox.SelectedValuePath = StringTable.Get(55887);
                    CompareComboBox.DisplayMemberPath = StringTable.Get(3655);

                    PrimaryValueControl.Width = IntConstants.GetDouble(82868);
                    break;
            }
            // Clearing the items drops the old selection, so an index is set again after every
            // refill; this raises the SelectionChanged handler wired in the markup.
            CompareComboBox.SelectedIndex = IntConstants.Get(82876);
        }

        internal CompareOperator ReadFilterValues(out object firstValue, out object secondValue)
        {
            firstValue = null;
            secondValue = null;
            // secondValue is filled only by the numeric and date cases; every other case returns it as
            // null.
            switch (DataType)
            {
                case FilterDataType.Int32:
                    int intValue;
                    // TryParse leaves 0 when parsing fails, so empty or non-numeric text becomes
                    // 0, and the same variable is reused for the second box: "12" and "" give 12
                    // and 0.
                    int.TryParse((PrimaryValueControl as TextBox).Text, out intValue);
                    firstValue = intValue;
                    int.TryParse((SecondaryValueControl as TextBox).Text, out intValue);
                    secondValue = intValue;
                    break;

                case FilterDataType.Int16:
                    short shortValue;
                    short.TryParse((PrimaryValueControl as TextBox).Text, out shortValue);
                    firstValue = shortValue;
                    short.TryParse((SecondaryValueControl as TextBox).Text, out shortValue);
                    secondValue = shortValue;
                    break;

                case FilterDataType.Double:
                    double doubleValue;
                    // double.TryParse uses the current culture's number format, so whether "1,5"
                    // or "1.5" parses depends on the machine's settings.
                    double.TryParse((PrimaryValueControl as TextBox).Text, out doubleValue);
                    firstValue = doubleValue;
                    double.TryParse((SecondaryValueControl as TextBox).Text, out doubleValue);
                    secondValue = doubleValue;
                    break;

                case FilterDataType.Byte:
                    byte byteValue;
                    // Out-of-range text also falls back to 0: "300" or "-1" give 0 for Byte, while
                    // SByte accepts "-5" but turns "200" into 0.
                    byte.TryParse((PrimaryValueControl as TextBox).Text, out byteValue);
                    firstValue = byteValue;
                    byte.TryParse((SecondaryValueControl as TextBox).Text, out byteValue);
                    secondValue = byteValue;
                    break;

                case FilterDataType.SByte:
                    sbyte sbyteValue;
                    sbyte.TryParse((PrimaryValueControl as TextBox).Text, out sbyteValue);
                    firstValue = sbyteValue;
                    sbyte.TryParse((SecondaryValueControl as TextBox).Text, out sbyteValue);
                    secondValue = sbyteValue;
                    break;

                case FilterDataType.DateTime:
                    // SelectedDate is a nullable DateTime, so when no date is picked the boxed
                    // value is null.
                    firstValue = (PrimaryValueControl as DatePicker).SelectedDate;
                    secondValue = (SecondaryValueControl as DatePicker).SelectedDate;
                    break;

                case FilterDataType.Club:
                    // A reference cast, so an empty selection passes a null club on to Resolve,
                    // while an item of another type throws InvalidCastException.
                    Club club = (Club)(PrimaryValueControl as ComboBox).SelectedItem;
                    firstValue = NationAndClubNameReader.Resolve(club);
                    break;

                case FilterDataType.String:
                    firstValue = (PrimaryValueControl as TextBox).Text;
                    break;

                case FilterDataType.KeyValue:
                    firstValue = (PrimaryValueControl as ComboBox).SelectedValue;
                    break;

                case FilterDataType.TeamStatus:
                    // Here and in the PlayerPosition and Boolean cases the cast unboxes
                    // SelectedValue, which throws NullReferenceException when nothing is selected
                    // and InvalidCastException when the boxed type differs.
                    firstValue = (TeamStatus)(PrimaryValueControl as ComboBox).SelectedValue;
                    break;

                case FilterDataType.Nation:
                    firstValue = ContinentNameReader.Resolve(ContinentCaster.CastToContinent((PrimaryValueControl as ComboBox).SelectedItem));
                    break;

                case FilterDataType.ItemValue:
                    firstValue = (PrimaryValueControl as ComboBox).SelectedValue;
                    break;

                case FilterDataType.PlayerPosition:
                    firstValue = (EnumPlayerGeneralPositions)(PrimaryValueControl as ComboBox).SelectedValue;
                    break;

                case FilterDataType.Boolean:
                    firstValue = (bool)(PrimaryValueControl as ComboBox).SelectedValue;
                    break;
            }
            // Throws NullReferenceException if the combo box has no selection, because a null
            // SelectedValue cannot be unboxed to the enum.
            return (CompareOperator)CompareComboBox.SelectedValue;
        }
    }
}
