/*
 * Marks the product group types treated as system groups; every member not listed returns false.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class ProductGroupTypeExtensions
{
    public static bool IsSystemProductGroupType(this ProductGroupTypes type)
    {
        return type switch
        {
            ProductGroupTypes.Vouchers => true,
            ProductGroupTypes.Stamps => true,
            ProductGroupTypes.Wallet => true,
            ProductGroupTypes.GiftCard => true,
            ProductGroupTypes.Rental => true,
            _ => false
        };
    }
}
