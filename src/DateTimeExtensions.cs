/*
 * Counts calendar-month steps between two dates; days and times are ignored.
 */
using System;

namespace App2
{
    static class DateTimeExtensions
    {
        public static Int32 MonthsBetween(this DateTime later, DateTime earlier)
        {
            // Result is negative when earlier falls after later.
            return later.Month - earlier.Month + IntConstants.Get(0xCA14) * (later.Year - earlier.Year);
        }
    }
}
