/*
 * Classifies ProductTypes into system, gift card and wallet products. Retain24GiftCard and
 * MpsGiftCard count as gift cards but are not in the system list.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class ProductTypeExtensions
{
    public static bool IsSystemProductType(this ProductTypes type)
    {
        return type switch
        {
            ProductTypes.Voucher
                or ProductTypes.GiftCard
                or ProductTypes.Wallet
                or ProductTypes.StampCard
                or ProductTypes.StammyWallet
                or ProductTypes.Rental
                => true,
            _ => false
        };
    }

    public static bool IsGiftCardProductType(this ProductTypes type)
    {
        // Uses a numeric range, so any member whose value lies between Retain24GiftCard and
        // MpsGiftCard counts, depending on declaration order.
        return type == ProductTypes.GiftCard
            || (type >= ProductTypes.Retain24GiftCard && type <= ProductTypes.MpsGiftCard);
    }

    public static bool IsWalletProductType(this ProductTypes type)
    {
        return type is ProductTypes.Wallet or ProductTypes.StammyWallet;
    }
}
