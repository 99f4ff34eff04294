/*
 * Payment error sources numbered implicitly, from Terminal at 0 to Loyalty at 7.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CheckPaymentErrorTypes
{
    Terminal,
    Mews,
    GiftCards,
    Wallets,
    Cash,
    Invoice,
    Custom,
    Loyalty
}
