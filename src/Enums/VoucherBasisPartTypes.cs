/*
 * Basis part kinds: Standard is 0 and the default, Invoice is 1, then 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum VoucherBasisPartTypes
{
    Standard = 0,
    Invoice=1,
    Mews=2
}
