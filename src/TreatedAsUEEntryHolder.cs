/*
 * Holds one shared TreatedAsUEInfo instance in a static field; it is null until assigned.
 */
namespace App2 {
	internal sealed class TreatedAsUEEntryHolder {
		internal static FMRTE_Framework.GameObjects.TreatedAsUEInfo TreatedAsUEEntry;
	}
}
