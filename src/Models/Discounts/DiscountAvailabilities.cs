/*
 * Bit flags in which None is 0; Pos together with Wallet is 1 + 16 = 17.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Discounts;

[Flags]
public enum DiscountAvailabilities
{
    None = 0,
    Pos = 1 << 0,
    Express = 1 << 1,
    OrderApp = 1 << 2,
    OrderWeb = 1 << 3,
    Wallet = 1 << 4
}
