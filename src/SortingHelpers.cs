/*
 * Orders data-table rows by one column and gives the helpers that expression-building code needs.
 * RowColumnComparer holds a column position and offers comparisons that read that cell as text, as
 * an IComparable or as a plain object, either checking the cells for DBNull first or going
 * straight to the compare. CompareDescending negates whichever comparison is stored in
 * ValueComparison, so that field must be set before it is used. The cached MethodInfo fields, the
 * interface-method lookup and the name-list comparer support the expression side, and
 * BuildMemberChain checks its input before handing off.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

namespace App2
{
    internal partial class SortingHelpers
    {
        /// <summary>
        /// Taking the MethodInfo from a delegate binds exactly the (string, string,
        /// StringComparison) overload without a lookup by name.
        /// </summary>
        protected static readonly MethodInfo StringCompareMethod = new Func<string, string, StringComparison, int>(string.Compare).Method;
        protected static readonly MethodInfo ReflectedFirstMethod = Type.GetTypeFromHandle(NullableTypeHandleProvider.GetTypeHandle()).GetMethod(StringTable.Get(55309));
        protected static readonly MethodInfo ReflectedSecondMethod = Type.GetTypeFromHandle(ComparableHandles.GetComparableHandle()).GetMethod(StringTable.Get(181941));
        /// <summary>
        /// Built from a delegate to CompareObjects, so expression trees can call the same object
        /// comparison the row comparer uses directly.
        /// </summary>
        protected static readonly MethodInfo ObjectCompareMethod = new Func<object, object, int>(CompareObjects).Method;

        /// <summary>
        /// Uses the type's interface map, in which InterfaceMethods and TargetMethods are parallel
        /// arrays, so the position of the interface method gives the implementing method. When the
        /// type does not implement the interface, or the method is not in the map,
        /// MethodInfoHolder.Method is returned instead.
        /// </summary>
        protected static MethodInfo ResolveInterfaceTargetMethod(Type type, MethodInfo interfaceMethod)
        {
            var interfaceType = interfaceMethod.ReflectedType;
            if (interfaceType.IsAssignableFrom(type))
            {
                var map = type.GetInterfaceMap(interfaceMethod.ReflectedType);
                // Array.IndexOf returns -1 when the method is not in the map.
                var index = Array.IndexOf(map.InterfaceMethods, interfaceMethod);
                if (index < IntConstants.Get(115231))
                {
                    return MethodInfoHolder.Method;
                }
                return map.TargetMethods[index];
            }
            return MethodInfoHolder.Method;
        }

        public static Expression BuildMemberChain(List<string> memberNames, Expression expression)
        {
            if (ReferenceEquals(memberNames, NullStringList.Value))
                throw new ArgumentNullException(StringTable.Get(181752));
            if (memberNames.Count == IntConstants.Get(115247))
                throw new ArgumentException(StringTable.Get(181771));
            if (ReferenceEquals(expression, NullExpression.Value))
                throw new ArgumentNullException(StringTable.Get(181828));
            // Only after all three checks pass are the arguments forwarded to the three-argument
            // overload, along with a starting position.
            return BuildMemberChain(memberNames, IntConstants.Get(115251), expression);
        }

        protected sealed class CaseInsensitivePathComparer : IEqualityComparer<List<string>>
        {
            /// <summary>
            /// Both lists are dereferenced, so neither may be null. The counts are compared first,
            /// which keeps the element loop from indexing past the end of y.
            /// </summary>
            public bool Equals(List<string> x, List<string> y)
            {
                if ((x.Count == y.Count ? 1 : 0) == IntConstants.Get(119559))
                    return IntConstants.Get(119563) != 0;

                for (var index = IntConstants.Get(119567); index < x.Count; index += IntConstants.Get(119579))
                    if ((StringComparer.CurrentCultureIgnoreCase.Equals(
                        x[index],
                        y[index]) ? 1 : 0) == IntConstants.Get(119571))
                        return IntConstants.Get(119575) != 0;
                return IntConstants.Get(119583) != 0;
            }

            /// <summary>
            /// Uses the same culture-aware, case-ignoring comparer as Equals, so lists that Equals
            /// treats as equal also get the same hash.
            /// </summary>
            public int GetHashCode(List<string> obj)
            {
                int hash;

                hash = IntConstants.Get(119587);
                for (var index = IntConstants.Get(119591); index < obj.Count; index += IntConstants.Get(119599))
                    hash = IntConstants.Get(119595) * hash + StringComparer.CurrentCultureIgnoreCase.GetHashCode(obj[index]);
                return hash;
            }
        }

        private sealed class RowColumnComparer<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Cell position read from both rows by every comparison in this class.
            /// </summary>
            public int ColumnIndex;
            public Comparison<TRow> ValueComparison;

            /// <summary>
            /// Both cells DBNull, only the left one, or only the right one each give a fixed
            /// result. Only when both hold values are they compared as strings.
            /// </summary>
            internal int CompareStringColumn(TRow left, TRow right)
            {
                if (left.IsNull(this.ColumnIndex))
                {
                    if (right.IsNull(this.ColumnIndex))
                        return IntConstants.Get(119603);
                    return IntConstants.Get(119607);
                }
                if (right.IsNull(this.ColumnIndex))
                    return IntConstants.Get(119611);
                return string.Compare(StringCaster.ToString(left[this.ColumnIndex]), StringCaster.ToString(right[this.ColumnIndex]), (StringComparison)IntConstants.Get(119615));
            }
            internal int CompareComparableColumn(TRow left, TRow right)
            {
                if (left.IsNull(this.ColumnIndex))
                {
                    if (right.IsNull(this.ColumnIndex))
                        return IntConstants.Get(119619);
                    return IntConstants.Get(119623);
                }
                if (right.IsNull(this.ColumnIndex))
                    return IntConstants.Get(119627);
                // The left cell is cast to IComparable and the right cell is passed as a plain
                // object, so the two cells must hold types that CompareTo accepts together.
                return ComparableCaster.CastToComparable(left[this.ColumnIndex]).CompareTo(right[this.ColumnIndex]);
            }
            internal int CompareObjectColumn(TRow left, TRow right)
            {
                if (left.IsNull(this.ColumnIndex))
                {
                    if (right.IsNull(this.ColumnIndex))
                        return IntConstants.Get(119631);
                    return IntConstants.Get(119635);
                }
                if (right.IsNull(this.ColumnIndex))
                    return IntConstants.Get(119639);
                return CompareObjects(left[this.ColumnIndex], right[this.ColumnIndex]);
            }
            /// <summary>
            /// Unlike the methods above, the three that follow do not check for DBNull, so those
            /// cells go straight to the cast or compare.
            /// </summary>
            internal int CompareStringColumnOrdinal(TRow left, TRow right)
            {
                return string.Compare(StringCaster.ToString(left[this.ColumnIndex]), StringCaster.ToString(right[this.ColumnIndex]), (StringComparison)IntConstants.Get(119643));
            }
            internal int CompareComparableValues(TRow left, TRow right)
            {
                return ComparableCaster.CastToComparable(left[this.ColumnIndex]).CompareTo(right[this.ColumnIndex]);
            }
            internal int CompareObjectValues(TRow left, TRow right)
            {
                return CompareObjects(left[this.ColumnIndex], right[this.ColumnIndex]);
            }
            internal int CompareDescending(TRow left, TRow right) => -(this.ValueComparison)(left, right);
        }
    }
}
