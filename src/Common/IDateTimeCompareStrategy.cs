/*
 * Pluggable DateTime comparison, shaped like DateTime.Compare, so comparison rules can be swapped.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Common;

public interface IDateTimeCompareStrategy
{
    int Compare(DateTime firstTime, DateTime secondTime);
}
