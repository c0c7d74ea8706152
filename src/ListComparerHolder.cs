/*
 * Keeps one list-view comparer in a static field shared by all callers; it starts null.
 */
namespace App2 {
	internal sealed class ListComparerHolder {
		internal static FMRTE_GUI.Core.WPFListView.ListViewCustomComparer ListComparer;
	}
}
