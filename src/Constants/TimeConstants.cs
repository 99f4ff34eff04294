/*
 * Durations in seconds as long constants, each built from a smaller one, so Secs24Hours is 24 ×
 * 3600 = 86400, Secs30Days is 2592000 and Secs365Days is 365 × 86400 = 31536000.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants;

public static class TimeConstants
{
    public const long Secs60 = 60;
    public const long Secs2Mins = 2 * Secs60;
    public const long Secs5Mins = 5 * Secs60;
    public const long Secs10Mins = 10 * Secs60;
    public const long Secs30Mins = 30 * Secs60;
    public const long Secs60Mins = 60 * Secs60;
    public const long Secs24Hours = 24 * Secs60Mins;
    public const long Secs7Days = 7 * Secs24Hours;
    public const long Secs30Days = 30 * Secs24Hours;
    public const long Secs365Days = 365 * Secs24Hours;
}
