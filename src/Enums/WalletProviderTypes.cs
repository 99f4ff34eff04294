/*
 * Wallet providers numbered from 1; 0 matches no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum WalletProviderTypes
{
    Weltetor = 1,
    Stammy = 2
}
