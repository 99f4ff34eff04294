/*
 * Hours kinds: Normal is 0 and the default, Exception is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum HoursTypes
{
    Normal = 0,
    Exception = 1
}
