/*
 * The base of the list views' own row comparers. It keeps the columns the list is sorted by, in
 * the order they were chosen, each with its direction; a derived comparer walks them in that
 * order and compares two rows on each.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace FMRTE_GUI.Core.WPFListView
{
    internal abstract class ListViewCustomComparer : IComparer
    {
        /// <summary>
        /// The direction of each sorted column, by column name.
        /// </summary>
        protected Dictionary<string, ListSortDirection> sortColumns = new Dictionary<string, ListSortDirection>();

        /// <summary>
        /// The sorted columns' names, first chosen first.
        /// </summary>
        internal List<string> SortOrder { get; } = new List<string>();

        /// <summary>
        /// Sorts by the column in the direction given, after the columns already chosen; a column
        /// chosen again keeps its place and takes the new direction.
        /// </summary>
        public void AddSort(string column, ListSortDirection direction)
        {
            if (!sortColumns.ContainsKey(column))
            {
                SortOrder.Add(column);
            }
            sortColumns[column] = direction;
        }

        public abstract int Compare(object x, object y);
    }
}
