/*
 * Filter operators numbered implicitly 0 to 11; NOTIN, at 11, has no counterpart in
 * MetaFilterTypes.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

public enum FilterTypes
{
    HAS,
    IN,
    LT,
    LTE,
    GT,
    GTE,
    AND,
    NULL,
    NOTNULL,
    BW,
    EW,
    NOTIN
}
