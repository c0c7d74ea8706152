/*
 * Turns sort expressions and member paths into Comparison<T> delegates by building an expression
 * tree that reads the same member chain from two items, compares the two results, and compiles the
 * tree. CreateComparer and GetComparison pass the text to ParseComparisons and, when it yields
 * several keys, combine them through MultiComparer. BuildComparison is the cached route: for each
 * T it compiles the ascending form of a path list once, stores it in a static dictionary, and gets
 * descending order by negating the cached delegate. CompileComparison compiles without caching,
 * and BuildComparisonExpression picks how to compare from the type found at the end of the chain.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace App2
{
    internal sealed partial class DynamicSorter<T> : SortingHelpers
    {
        public const string AscShort = "ASC";
        public const string AscendingWord = "ASCENDING";
        public const string DescShort = "DESC";
        public const string DescendingWord = "DESCENDING";

        /// <summary>
        /// Every member is static, so the private constructor only stops outside code from creating
        /// instances.
        /// </summary>
        private DynamicSorter()
        {
        }

        /// <summary>
        /// One dictionary exists per closed T and is shared by all threads. Keys are path lists
        /// matched with CaseInsensitivePathComparer, and only ascending delegates are stored.
        /// </summary>
        private static readonly ConcurrentDictionary<List<string>, Comparison<T>> ComparisonCache = new ConcurrentDictionary<List<string>, Comparison<T>>(new SortingHelpers.CaseInsensitivePathComparer());

        public static MultiComparer<T> CreateComparer(string sortExpression)
        {
            if (sortExpression == null) throw new ArgumentNullException(nameof(sortExpression));
            List<Comparison<T>> set = DynamicSorter<T>.ParseComparisons(sortExpression);
            MultiComparer<T> multiComparer = new MultiComparer<T>(set.ToArray());
            return multiComparer;
        }
        public static Comparison<T> GetComparison(string sortExpression)
        {
            if (sortExpression == null)
            {
                throw new ArgumentNullException(nameof(sortExpression));
            }
            List<Comparison<T>> set = DynamicSorter<T>.ParseComparisons(sortExpression);
            // A single key is returned as is, so callers skip the MultiComparer indirection; two
            // or more keys are wrapped and exposed through its Compare method.
            if (set.Count == 1)
            {
                return set[0];
            }
            else
            {
                MultiComparer<T> multiComparer = new MultiComparer<T>(set.ToArray());
                return new Comparison<T>(multiComparer.Compare);
            }
        }
        public static Comparison<T> BuildComparison(string propertyName, bool ascending)
        {
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
            List<string> names = new List<string>(1);
            names.Add(propertyName);
            return DynamicSorter<T>.BuildComparison(names, ascending);
        }
        public static Comparison<T> BuildComparison(List<string> propertyNames, bool ascending)
        {
            if (propertyNames == null) throw new ArgumentNullException(nameof(propertyNames));
            Comparison<T> multiComparison;
            // The lookup uses the caller's list, but the store below uses a copy, so later changes
            // to the caller's list cannot alter a key already held. Two threads that miss at the
            // same moment both compile, and the indexer keeps whichever stores last.
            if (DynamicSorter<T>.ComparisonCache.TryGetValue(propertyNames, out multiComparison) == false)
            {
                multiComparison = DynamicSorter<T>.CompileComparison(propertyNames, false);
                DynamicSorter<T>.ComparisonCache[new List<string>(propertyNames)] = multiComparison;
            }
            if (ascending)
            {
                return multiComparison;
            }
            else
            {
                // The lambda captures the cached ascending delegate and flips its sign: if it
                // returns 3 for (a, b), this one returns -3.
                return (T a, T b) => -multiComparison.Invoke(a, b);
            }
        }
        public static Comparison<T> CompileComparison(string propertyName, bool descending)
        {
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
            List<string> names = new List<string>(1);
            names.Add(propertyName);
            return DynamicSorter<T>.CompileComparison(names, descending);
        }
        public static Comparison<T> CompileComparison(List<string> propertyPath, bool descending)
        {
            // Null checking of the path happens inside BuildComparisonExpression.
            Expression<Comparison<T>> expression = DynamicSorter<T>.BuildComparisonExpression(propertyPath, descending);
            return expression.Compile();
        }
        public static Expression<Comparison<T>> BuildComparisonExpression(List<string> propertyNames, bool descending)
        {
            if (propertyNames == null) throw new ArgumentNullException(nameof(propertyNames));
            Type itemType = typeof(T);
            // x and y become the two parameters of the final lambda; the same objects must be used
            // when building the chains and the lambda, or the body would refer to unbound
            // parameters.
            ParameterExpression parameterExpression = Expression.Parameter(itemType, "x");
            ParameterExpression parameterExpression2 = Expression.Parameter(itemType, "y");
            Expression expression = null;
            Expression left = DynamicSorter<T>.BuildMemberChain(propertyNames, 0, parameterExpression);
            Expression right = DynamicSorter<T>.BuildMemberChain(propertyNames, 0, parameterExpression2);
            // Both chains walk the same names, so the left type decides the strategy for both
            // sides.
            Type type = left.Type;
            if (type == typeof(string))
            {
                // Strings go to StringCompareMethod with both values and
                // InvariantCultureIgnoreCase, so "apple" and "APPLE" compare equal.
                expression = Expression.Call(DynamicSorter<T>.StringCompareMethod, left, right, Expression.Constant(StringComparison.InvariantCultureIgnoreCase, typeof(StringComparison)));
            }
            else
            {
                // For int? the type becomes int; for a nullable enum it then becomes the enum's
                // integer type before the IComparable<> lookup, while underlyingType still holds
                // the enum itself.
                Type underlyingType = Nullable.GetUnderlyingType(type);
                if (underlyingType != null)
                {
                    type = underlyingType;
                    if (type.IsEnum)
                    {
                        type = Enum.GetUnderlyingType(type);
                    }
                }
                MethodInfo methodInfo = null;
                Type type2 = typeof(IComparable<>).MakeGenericType(new Type[]
                {
                    type
                });
                // The generic CompareTo is preferred; the non-generic IComparable path, through
                // ReflectedSecondMethod, is used only when the generic interface is absent.
                if (type2.IsAssignableFrom(type))
                {
                    methodInfo = type2.GetMethod("CompareTo");
                }
                else
                {
                    if (typeof(IComparable).IsAssignableFrom(type))
                    {
                        methodInfo = DynamicSorter<T>.ReflectedSecondMethod;
                    }
                    else
                    {
                        if (type.IsValueType)
                        {
                            expression = Expression.Constant(1, typeof(int));
                        }
                        else
                        {
                            // Reference types with neither interface are boxed to object and
                            // handed to ObjectCompareMethod.
                            expression = Expression.Call(DynamicSorter<T>.ObjectCompareMethod, Expression.Convert(left, typeof(object)), Expression.Convert(right, typeof(object)));
                        }
                    }
                }
                if (methodInfo != null)
                {
                    // Nullable values are passed unchanged to the static generic
                    // CompareWithNullable on this class, found by name and closed over
                    // underlyingType.
                    if (underlyingType != null)
                    {
                        Type property = typeof(DynamicSorter<T>);
                        string name = "CompareWithNullable";
                        Type[] typeArguments = new Type[]
                        {
                            underlyingType
                        };
                        Expression[] arguments = new Expression[]
                        {
                            left,
                            right
                        };
                        expression = Expression.Call(property, name, typeArguments, arguments);
                    }
                    else
                    {
                        // Value types cannot be null, so CompareTo is called directly on the left
                        // value; when the non-generic method was chosen its object parameter
                        // requires the right value to be boxed.
                        if (type.IsValueType)
                        {
                            Expression instance = left;
                            MethodInfo method = methodInfo;
                            Expression[] arguments = new Expression[]
                            {
                                (methodInfo == DynamicSorter<T>.ReflectedSecondMethod) ? Expression.Convert(right, typeof(object)) : right
                            };
                            expression = Expression.Call(instance, method, arguments);
                        }
                        else
                        {
                            // Reference types are wrapped in an inner lambda so each side is read
                            // once, bound to p1 and p2, and checked for null before CompareTo is
                            // called on p1.
                            ParameterExpression parameterExpression3 = Expression.Parameter(left.Type, "p1");
                            ParameterExpression parameterExpression4 = Expression.Parameter(left.Type, "p2");
                            BinaryExpression test = Expression.NotEqual(parameterExpression3, Expression.Constant(null));
                            BinaryExpression test2 = Expression.NotEqual(parameterExpression4, Expression.Constant(null));
                            ParameterExpression parameterExpression5 = parameterExpression3;
                            MethodInfo method2 = methodInfo;
                            Expression[] arguments = new Expression[1];
                            int index = 0;
                            Expression expression2;
                            if (methodInfo != DynamicSorter<T>.ReflectedSecondMethod)
                            {
                                expression2 = parameterExpression4;
                            }
                            else
                            {
                                expression2 = Expression.Convert(parameterExpression4, typeof(object));
                            }
                            arguments[index] = expression2;
                            // Outcomes: both non-null gives p1.CompareTo(p2); p1 set and p2 null
                            // gives -1; p1 null and p2 set gives 1; both null gives 0. So in
                            // ascending order nulls sort after every value.
                            ConditionalExpression body = Expression.Condition(test, Expression.Condition(test2, Expression.Call(parameterExpression5, method2, arguments), Expression.Constant(-1, typeof(int))), Expression.Condition(Expression.NotEqual(parameterExpression4, Expression.Constant(null)), Expression.Constant(1, typeof(int)), Expression.Constant(0, typeof(int))));
                            ParameterExpression[] parameters = new ParameterExpression[]
                            {
                                parameterExpression3,
                                parameterExpression4
                            };
                            LambdaExpression expression3 = Expression.Lambda(body, parameters);
                            Expression[] arguments2 = new Expression[]
                            {
                                left,
                                right
                            };
                            // Invoking the inner lambda binds the left and right chain values to
                            // p1 and p2.
                            expression = Expression.Invoke(expression3, arguments2);
                        }
                    }
                }
            }
            // Here descending order is applied inside the tree by negating the int result, whereas
            // BuildComparison always compiles ascending and negates the delegate.
            if (descending == true)
            {
                expression = Expression.Negate(expression);
            }
            Expression body2 = expression;
            ParameterExpression[] parameters2 = new ParameterExpression[]
            {
                parameterExpression,
                parameterExpression2
            };
            return Expression.Lambda<Comparison<T>>(body2, parameters2);
        }
    }
}
