/*
 * Meta filter operators 0 to 10, with the same names and numbers as FilterTypes up to EW.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

public enum MetaFilterTypes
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
    EW
}
