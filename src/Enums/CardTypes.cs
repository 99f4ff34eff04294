/*
 * Card kinds: GiftCard is 0 and the default, Wallet is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CardTypes
{
    GiftCard = 0,
    Wallet = 1
}
