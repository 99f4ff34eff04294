/*
 * Condition joiners, numbered implicitly: AND 0, OR 1, the same values as MetaConditionTypes.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

public enum ConditionTypes
{
    AND,
    OR
}
