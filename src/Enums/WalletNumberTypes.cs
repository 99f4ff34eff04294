/*
 * Wallet number kinds: Physical is 0 and the default, Virtual is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum WalletNumberTypes
{
    Physical = 0,
    Virtual = 1
}
