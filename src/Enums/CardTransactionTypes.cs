/*
 * Card transaction kinds; Unknown is -1, so the default of 0 is Purchased.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CardTransactionTypes
{
    Unknown = -1,
    Purchased = 0,
    Used = 1,
    Refunded = 2,
    Renewed = 3,
    Failed = 4,
    Import = 5,
    Revenue = 6,
    Converted = 7
}
