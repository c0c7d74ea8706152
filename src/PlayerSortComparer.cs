/*
 * Orders two list-view rows as players. It walks the column names from ComparerSortOrderReader in order
 * and, for the two recognised columns, compares an integer taken from each player. The column's
 * stored direction decides whether that comparison is used as is or scaled.
 */
using System;

namespace App2
{
	internal sealed class PlayerSortComparer : FMRTE_GUI.Core.WPFListView.ListViewCustomComparer
	{
		public PlayerSortComparer()
		{
		}

		public override int Compare(object x, object y)
		{
			try
			{
				// rc starts at a fixed value, and that value is returned unchanged when no column
				// name matches either branch.
				int rc = IntConstants.Get(62356);
				using (global::System.Collections.Generic.List<string>.Enumerator enumerator = ComparerSortOrderReader.Invoke(this).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						string columnName = current;
						if (StringEqualityComparer.AreStringsEqual(columnName, StringTable.GetString(42846)))
						{
							FMRTE_Framework.GameObjects.Player firstPlayer = PlayerCaster.CastToPlayer(x);
							FMRTE_Framework.GameObjects.Player secondPlayer = PlayerCaster.CastToPlayer(y);
							int firstValue = BestPositionRating.Call(PositionsAndPlayerStaticCopy.Call(firstPlayer));
							int secondValue = BestPositionRating.Call(PositionsAndPlayerStaticCopy.Call(secondPlayer));
							// When the value stored in sortColumns for this column equals the
							// constant, a plain CompareTo is used; any other value multiplies the
							// result by a constant.
							if ((int)sortColumns[current] == IntConstants.Get(62360))
							{
								rc = firstValue.CompareTo(secondValue);
							}
							else
							{
								rc = IntConstants.Get(62364) * firstValue.CompareTo(secondValue);
							}
						}
						else if (StringEqualityComparer.AreStringsEqual(columnName, StringTable.GetString(42946)))
						{
							FMRTE_Framework.GameObjects.Player firstPlayer = PlayerCaster.CastToPlayer(x);
							FMRTE_Framework.GameObjects.Player secondPlayer = PlayerCaster.CastToPlayer(y);
							int firstValue = PlayerAgeSortReader.Call(firstPlayer);
							int secondValue = PlayerAgeSortReader.Call(secondPlayer);
							if ((int)sortColumns[current] == IntConstants.Get(62368))
							{
								rc = firstValue.CompareTo(secondValue);
							}
							else
							{
								rc = IntConstants.Get(62372) * firstValue.CompareTo(secondValue);
							}
						}
						// The result is tested as unsigned, so a negative value counts as large;
						// once it passes the bound, the loop stops and later columns are not
						// consulted.
						if ((uint)rc > (uint)IntConstants.Get(62376))
						{
							break;
						}
					}
				}
				return rc;
			}
			catch (Exception)
			{
				// Any exception raised while comparing yields this fixed result instead of
				// reaching the list view.
				return IntConstants.Get(62380);
			}
		}
	}
}
