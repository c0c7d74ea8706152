/*
 * The parts of the sorting helpers that DynamicSorter and SortExtensions call but that their files
 * lack: MultiComparer, which chains several comparisons key after key, the parsing of a sort
 * expression into comparisons, the member chain built from a path, the nullable compare and the
 * object compare, and the ordering of a query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace App2
{
	internal sealed class MultiComparer<T> : IComparer<T>
	{
		private readonly Comparison<T>[] comparisons;

		internal MultiComparer(Comparison<T>[] comparisons)
		{
			this.comparisons = comparisons;
		}

		/// <summary>
		/// The first key that tells the two items apart decides; equal on every key gives 0.
		/// </summary>
		public int Compare(T x, T y)
		{
			foreach (Comparison<T> comparison in comparisons)
			{
				int result = comparison(x, y);
				if (result != 0)
					return result;
			}
			return 0;
		}
	}

	internal partial class SortingHelpers
	{
		/// <summary>
		/// Reads the members named from position start on, one after another, from expression.
		/// </summary>
		public static Expression BuildMemberChain(List<string> memberNames, int start, Expression expression)
		{
			for (int index = start; index < memberNames.Count; index++)
				expression = Expression.PropertyOrField(expression, memberNames[index]);
			return expression;
		}

		/// <summary>
		/// Nulls first, then the same type's own comparison, else the text of both.
		/// </summary>
		protected static int CompareObjects(object left, object right)
		{
			if (left == null)
				return right == null ? 0 : -1;
			if (right == null)
				return 1;
			if (left is IComparable comparable && left.GetType() == right.GetType())
				return comparable.CompareTo(right);
			return string.Compare(left.ToString(), right.ToString(), StringComparison.InvariantCultureIgnoreCase);
		}
	}

	internal sealed partial class DynamicSorter<T>
	{
		/// <summary>
		/// Splits "Club.Name ASC, Age DESC" at commas into keys; each key is a dotted member path
		/// with an optional direction word, ascending when none is given.
		/// </summary>
		private static List<Comparison<T>> ParseComparisons(string sortExpression)
		{
			List<Comparison<T>> comparisons = new List<Comparison<T>>();
			foreach (string key in sortExpression.Split(','))
			{
				string[] words = key.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0 || words.Length > 2)
					throw new ArgumentException("Invalid sort key: '" + key.Trim() + "'", nameof(sortExpression));
				bool ascending = true;
				if (words.Length == 2)
				{
					string direction = words[1].ToUpperInvariant();
					if (direction == DescShort || direction == DescendingWord)
						ascending = false;
					else if (direction != AscShort && direction != AscendingWord)
						throw new ArgumentException("Invalid sort direction: '" + words[1] + "'", nameof(sortExpression));
				}
				comparisons.Add(BuildComparison(new List<string>(words[0].Split('.')), ascending));
			}
			return comparisons;
		}

		/// <summary>
		/// Nulls sort before values; two values use the type's default comparer.
		/// </summary>
		private static int CompareWithNullable<TValue>(TValue? left, TValue? right) where TValue : struct
		{
			if (left.HasValue)
				return right.HasValue ? Comparer<TValue>.Default.Compare(left.Value, right.Value) : 1;
			return right.HasValue ? -1 : 0;
		}

		/// <summary>
		/// Keeps the ordering inside the query: each key becomes an OrderBy or ThenBy call over
		/// its member path.
		/// </summary>
		public static IOrderedQueryable<T> OrderByComparer(IQueryable<T> source, string sortExpression)
		{
			IQueryable<T> query = source;
			bool first = true;
			foreach (string key in sortExpression.Split(','))
			{
				string[] words = key.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				bool descending = words.Length == 2 && (words[1].ToUpperInvariant() == DescShort || words[1].ToUpperInvariant() == DescendingWord);
				ParameterExpression item = Expression.Parameter(typeof(T), "x");
				Expression member = BuildMemberChain(new List<string>(words[0].Split('.')), item);
				string method = (first ? "OrderBy" : "ThenBy") + (descending ? "Descending" : "");
				query = query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method, new[] { typeof(T), member.Type }, query.Expression, Expression.Quote(Expression.Lambda(member, item))));
				first = false;
			}
			return (IOrderedQueryable<T>)query;
		}
	}
}
