/*
 * Shares one capped list of club debts across all callers; it stays null until assigned.
 */
namespace App2 {
	internal sealed class ClubDebtListHolder {
		internal static CappedList<FMRTE_Framework.GameObjects.ClubDebt> ClubDebtList;
	}
}
