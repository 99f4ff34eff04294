/*
 * Basis statuses: Draft is 0 and the default, Published is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum VoucherBasisStatuses
{
    Draft = 0,
    Published = 1
}
