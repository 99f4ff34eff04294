/*
 * Wallet QR kinds numbered 1 to 3; 0 matches no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum WalletQrTypes
{
    Wallet = 1,
    Use = 2,
    TopUp = 3
}
