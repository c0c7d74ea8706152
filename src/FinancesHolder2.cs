/*
 * Stores one shared Finances object in a static field; it is null until some caller assigns it.
 */
namespace App2 {
	internal sealed class FinancesHolder2 {
		internal static FMRTE_Framework.GameObjects.Finances CurrentFinances;
	}
}
