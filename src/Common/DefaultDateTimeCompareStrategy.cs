/*
 * Exact comparison by DateTime.Compare, which compares ticks and ignores the Kind property.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Common
{
    public class DefaultDateTimeCompareStrategy : IDateTimeCompareStrategy
    {
        public int Compare(DateTime firstTime, DateTime secondTime)
        {
            return DateTime.Compare(firstTime, secondTime);
        }
    }
}
