/*
 * Compares two DateTime values loosely, treating them as equal when they lie within a configured
 * number of minutes and otherwise returning -1 or 1 by their order. When the dates or hours
 * differ, it uses the whole span between the values. Only within the same hour does it compare the
 * minute fields, which ignores seconds.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Common
{
    public class MinutePrecisionDateTimeCompareStrategy : IDateTimeCompareStrategy
    {
        private int _minuteOffset;
        public MinutePrecisionDateTimeCompareStrategy(int minuteOffset)
        {
            // An offset outside 1 to 59, including 60, 0 or a negative value, becomes 0.
            _minuteOffset = minuteOffset > 0 && minuteOffset < 60 ? minuteOffset : 0;
        }

        public int Compare(DateTime firstTime, DateTime secondTime)
        {
            var differenceTimeSpan = firstTime - secondTime;
            // The int cast truncates, so a gap of 4.9 minutes counts as 4.
            var totalMinutesDifference = (int)Math.Abs(differenceTimeSpan.TotalMinutes);
            if (firstTime.Date < secondTime.Date)
            {
                return totalMinutesDifference <= _minuteOffset ? 0 : -1;
            }
            if (firstTime.Date > secondTime.Date)
            {
                return totalMinutesDifference <= _minuteOffset ? 0 : 1;
            }
            if (firstTime.Hour < secondTime.Hour)
            {
                return totalMinutesDifference <= _minuteOffset ? 0 : -1;
            }
            if (firstTime.Hour > secondTime.Hour)
            {
                return totalMinutesDifference <= _minuteOffset ? 0 : 1;
            }
            // Same hour: with offset 5, 10:02 against 10:07 gives 0, while 10:02 against 10:08
            // gives -1.
            return CompareMinutes(firstTime.Minute, secondTime.Minute);
        }

        private int CompareMinutes(int minuteOne, int minuteTwo)
        {
            var difference = Math.Abs(minuteOne - minuteTwo);
            if (minuteOne < minuteTwo)
            {
                return difference <= _minuteOffset ? 0 : -1;
            }
            if (minuteOne > minuteTwo)
            {
                return difference <= _minuteOffset ? 0 : 1;
            }
            return 0;
        }
    }
}
