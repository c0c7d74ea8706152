/*
 * Shares one list of TreatedAsUEInfo entries through a static field; it is null until assigned.
 */
namespace App2 {
	internal sealed class TreatedAsUEListHolder {
		internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.TreatedAsUEInfo> TreatedAsUEList;
	}
}
