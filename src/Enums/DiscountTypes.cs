/*
 * Discount kinds, numbered implicitly as Percentage 0 and Currency 1, the same numbers as
 * CouponBenefitTypes.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum DiscountTypes
{
    Percentage,
    Currency 
}
