/*
 * Product group kinds 0 to 8; Standard is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ProductGroupTypes
{
    Standard = 0,
    GiftCard = 1,
    Wallet = 2,
    Retain24GiftCard = 3,
    MpsGiftCard = 4,
    StammyWallet = 5,
    Vouchers = 6,
    Stamps = 7,
    Rental = 8
}
