/*
 * Holds one shared RelationEditorControl reference that stays null until assigned.
 */
namespace App2 {
	internal sealed class ScheduleHolder {
		internal static RelationEditorControl CurrentSchedule;
	}
}
