/*
 * Shares one int-to-string dictionary; it is null until created, so readers must check it first.
 */
namespace App2 {
	internal sealed class IdNameMapHolder {
		internal static System.Collections.Generic.Dictionary<int, string> IdNameMap;
	}
}
