/*
 * Order basis kinds; OrderBasis is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum BasisTypes
{
    OrderBasis = 0,
    OrderBasisSummation = 1
}
