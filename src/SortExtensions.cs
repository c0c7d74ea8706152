/*
 * Extension methods that order lists, arrays and sequences by a sort expression given as text,
 * leaving the building of each Comparison or IComparer to DynamicSorter<T>. The List<T> and array
 * overloads sort in place, either whole or over an index range. OrderByComparer returns an ordered
 * copy of a sequence, or passes IQueryable sources to DynamicSorter so the ordering stays part of
 * the query. IsSorted makes one pass over a sequence using the same comparison.
 */
namespace App2;

using System;
using System.Collections.Generic;
using System.Linq;

internal static class SortExtensions
{
	public static void SortBy<T>(this List<T> list, string sortExpression)
	{
		Comparison<T> comparison = DynamicSorter<T>.GetComparison(sortExpression);
		// List.Sort is unstable, so items that compare equal may change their relative order.
		list.Sort(comparison);
	}

	public static void SortBy<T>(this List<T> list, int index, int count, string sortExpression)
	{
		IComparer<T> comparer = DynamicSorter<T>.CreateComparer(sortExpression);
		// index and count must fall inside the list or List.Sort throws; items outside that range
		// are left untouched.
		list.Sort(index, count, comparer);
	}

	public static void SortBy<T>(this T[] array, string sortExpression)
	{
		if (array == null)
		{
			throw new ArgumentNullException(StringTable.Get(181564));
		}
		// The object casts make this a reference comparison, so it rejects only that exact
		// instance.
		if ((object)sortExpression == (object)NullString.Value)
		{
			throw new ArgumentNullException(StringTable.Get(181564));
		}
		Comparison<T> comparison = DynamicSorter<T>.GetComparison(sortExpression);
		Array.Sort(array, comparison);
	}

	public static void SortBy<T>(this T[] array, int index, int length, string sortExpression)
	{
		if (array == null)
		{
			throw new ArgumentNullException(StringTable.Get(182809));
		}
		if ((object)sortExpression == (object)NullString.Value)
		{
			throw new ArgumentNullException(StringTable.Get(181564));
		}
		IComparer<T> comparer = DynamicSorter<T>.CreateComparer(sortExpression);
		// As with the list overload, the range must lie within the array.
		Array.Sort(array, index, length, comparer);
	}

	public static bool IsSorted<T>(this IEnumerable<T> source, string sortExpression)
	{
		if (source == null)
		{
			throw new ArgumentNullException(StringTable.Get(51912));
		}
		if ((object)sortExpression == (object)NullString.Value)
		{
			throw new ArgumentNullException(StringTable.Get(181564));
		}
		using IEnumerator<T> enumerator = source.GetEnumerator();
		if ((enumerator.MoveNext() ? 1 : 0) == IntConstants.Get(115927))
		{
			return IntConstants.Get(115931) != 0;
		}
		T first = enumerator.Current;
		Comparison<T> comparison = DynamicSorter<T>.GetComparison(sortExpression);
		while (enumerator.MoveNext())
		{
			T current = enumerator.Current;
			if (comparison(first, current) > IntConstants.Get(115935))
			{
				return IntConstants.Get(115939) != 0;
			}
			first = current;
		}
		return IntConstants.Get(115943) != 0;
	}

	public static void CreateComparison<T>(this IEnumerable<T> source, string sortExpression)
	{
		Comparison<T> comparison = DynamicSorter<T>.GetComparison(sortExpression);
	}

	public static IEnumerable<T> OrderByComparer<T>(this IEnumerable<T> source, string sortExpression)
	{
		if (source == null)
		{
			throw new ArgumentNullException(StringTable.Get(51912));
		}
		if ((object)sortExpression == (object)NullString.Value)
		{
			throw new ArgumentNullException(StringTable.Get(181564));
		}
		IComparer<T> comparer = DynamicSorter<T>.CreateComparer(sortExpression);
		// Null checks run now, but the source is read and sorted only when the result is
		// enumerated.
		return source.OrderBy(item => item, comparer);
	}

	public static IOrderedQueryable<T> OrderByComparer<T>(this IQueryable<T> source, string sortExpression)
	{
		// This overload checks no arguments and leaves that to DynamicSorter<T>.
		return DynamicSorter<T>.OrderByComparer(source, sortExpression);
	}
}
