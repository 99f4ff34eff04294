/*
 * Coupon benefit kinds, numbered implicitly: Percentage 0, Currency 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CouponBenefitTypes
{
    Percentage,
    Currency
}
