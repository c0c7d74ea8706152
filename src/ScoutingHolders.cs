/*
 * Small members that the scouting view, the shortlist and the list helpers call by name:
 * ItemsFilterApplier sorts a list's items by the column text a header click gives ("Name" or
 * "Name DESC"), through System.Linq.Dynamic.Core's OrderBy, under both names its callers use.
 * It keeps no state.
 */
using System.Linq;
using System.Linq.Dynamic.Core;

namespace App2
{
    internal static class ItemsFilterApplier
    {
        internal static IQueryable OrderBy(IQueryable source, string ordering, params object[] values)
        {
            return DynamicQueryableExtensions.OrderBy(source, ordering, values);
        }

        internal static IQueryable Sort(IQueryable source, string ordering, params object[] values)
        {
            return DynamicQueryableExtensions.OrderBy(source, ordering, values);
        }
    }
}
