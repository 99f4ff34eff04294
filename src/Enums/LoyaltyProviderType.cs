/*
 * Loyalty provider kinds; the single member is 1, so 0 matches none.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum LoyaltyProviderType
{
    Como = 1
}
