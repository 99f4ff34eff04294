/*
 * Meta condition joiners: AND 0, OR 1, as in ConditionTypes.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

public enum MetaConditionTypes
{
    AND,
    OR
}
