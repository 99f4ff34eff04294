/*
 * Share kinds: Standard is 0 and the default, OutletSpecific is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ProductShareTypes
{
    Standard = 0,
    OutletSpecific = 1
}
