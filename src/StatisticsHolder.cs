/*
 * Shares one WindowProcedure instance statically, so every reader sees the latest assignment.
 */
namespace App2 {
	internal sealed class StatisticsHolder {
		internal static WindowProcedure CurrentStatistics;
	}
}
