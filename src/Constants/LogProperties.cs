/*
 * Log property name; nameof makes the value the string ExcludeLogs, and it follows any rename.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants;

public static class LogProperties
{
    public const string ExcludeLogs = nameof(ExcludeLogs);
}
