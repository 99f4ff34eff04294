/*
 * Pairs the id of one line or payment with the Money redeemed against it.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Coupons.ICoupon
{
  public class CouponRedeemedValue
  {
    public Guid Id { get; set; }
    public Money RedeemedValue { get; set; }
  }
}
