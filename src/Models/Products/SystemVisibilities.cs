/*
 * Invalid is 0, so an unset value reads as Invalid.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Products;

public enum SystemVisibilities
{
    Invalid,
    Pos,
    MobilePos,
    Express,
    OrderApp,
    OrderWeb,
    External,
    Deliverect
}
