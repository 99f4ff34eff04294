/*
 * Coupon kinds; Unknown is 0 and so the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CouponTypes
{
    Unknown = 0,
    Discount = 1,
    Tender = 2,
}
