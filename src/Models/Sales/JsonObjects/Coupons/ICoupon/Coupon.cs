/*
 * Describes one coupon: its reference, type name, value with currency code and symbol, amount and
 * redeemed amount as Money, position and benefit type. Four lists record the Money redeemed
 * against each check item, check payment, order item and order payment, keyed by id.
 * PaymentMethodCode is kept as plain text.
 */
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Coupons.ICoupon
{
  public class Coupon
  {
    public string CouponRef { get; set; }
    public string CouponTypeName { get; set; }
    public decimal Value { get; set; }
    public string CurrencyCode { get; set; }
    public string CurrencySymbol { get; set; }
    public Money AmountValue { get; set; }
    public Money RedeemedAmount { get; set; }
    public string ObjectRef { get; set; }
    public CouponTypes CouponType { get; set; } // non-nullable
    public int Position { get; set; } // non-nullable
    public List<CouponRedeemedValue> CheckItems { get; set; }
    public List<CouponRedeemedValue> CheckPayments { get; set; }
    public List<CouponRedeemedValue> OrderItems { get; set; }
    public List<CouponRedeemedValue> OrderPayments { get; set; }
    public string PaymentMethodCode { get; set; }
    public CouponBenefitTypes BenefitType { get; set; } // non-nullable
  }
}
