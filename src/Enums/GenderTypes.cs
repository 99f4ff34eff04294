/*
 * Gender values; Unknown is 0 and so the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum GenderTypes
{
    Unknown = 0,
    Male = 1,
    Female = 2,
    Other = 3
}
