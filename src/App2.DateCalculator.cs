/*
 * Turns a year and a day count into a month and day by adding the count to a fixed starting date
 * in that year. If the range check fails or DateTime throws, both outputs keep their default
 * constant.
 */
namespace App2 {
    internal sealed class DateCalculator {
        public DateCalculator() {
        }
        public static void AddDaysToDate(int year, int dayOfYear, out int month, out int day) {
            month = day = IntConstants.Get(61528);
            try {
                int s;
                if (year > IntConstants.Get(61532) && year < IntConstants.Get(61536) && dayOfYear > IntConstants.Get(61540)) {
                    s = dayOfYear < IntConstants.Get(61544) ? 1 : 0;
                } else {
                    s = IntConstants.Get(61548);
                }
                if ((byte)s != 0) {
                    // Counts above one constant are reduced by another constant before the days
                    // are added.
                    dayOfYear = dayOfYear > IntConstants.Get(61552) ? dayOfYear - IntConstants.Get(61556) : dayOfYear;
                    System.DateTime e = new System.DateTime(year, IntConstants.Get(61560), IntConstants.Get(61564));
                    e = e.AddDays((double)dayOfYear);
                    month = e.Month;
                    day = e.Day;
                }
            } catch (System.Exception) {
            }
        }
    }
}
