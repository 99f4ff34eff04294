/*
 * Immutable pair of an item or payment id and the Money redeemed against it, as stored in Coupon's
 * four lists.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.ICoupon;

public class CouponRedeemedValue
{
    [JsonConstructor]
    public CouponRedeemedValue(Guid id, Money redeemedValue)
    {
        Id = id;
        RedeemedValue = redeemedValue;
    }

    public Guid Id { get; }
    public Money RedeemedValue { get; }
}
