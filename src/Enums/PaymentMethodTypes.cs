/*
 * Payment method kinds numbered implicitly from None at 0 to InStore at 23, so inserting a member
 * mid-list shifts every later value.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PaymentMethodTypes
{
    None,
    Custom,
    Adyen,
    Cash,
    Rounding,
    Tip,
    Invoice,
    Cashback,
    Mews,
    GiftCards,
    External,
    Deliverect,
    Wallet,
    Retain24GiftCard,
    Nets,
    MpsGiftCard,
    Manual,
    Como,
    StammyWallet,
    Surfboard,
    Maitres,
    PrePayment,
    Simulated,
    InStore
}
