/*
 * Metadata type keys as string literals equal to their member names, so unlike nameof a rename
 * leaves the value as it is. Default string equality is case-sensitive, and Giftcard is spelled
 * with a lowercase c.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants;

public static class MetadataTypes
{
    public const string Giftcard = "Giftcard";
    public const string ICoupon = "ICoupon";
    public const string Loyalty = "Loyalty";
    public const string Maitres = "Maitres";
    public const string Omniboost = "Omniboost";
    public const string PaymentProvider = "PaymentProvider";
    public const string Split = "Split";
    public const string Wallet = "Wallet";
    public const string StammyWallet = "StammyWallet";
    public const string Invoice = "Invoice";
    public const string TableReservation = "TableReservation";
    public const string IntegrationPayment = "IntegrationPayment";
}
