/*
 * Declares six transaction kinds as an enum.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
    public enum PrepaidWalletTransactionTypes
    {
        /// <summary>
        /// Purchased is zero, the default for an unset field.
        /// </summary>
        Purchased,
        Used,
        Refunded,
        Renewed,
        Failed,
        Revenue,
    }
}
