/*
 * Top-level coupon payload: a list of boarding passes, each holding its own coupons.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Coupons.ICoupon
{
    public class ICouponMetadata
    {
        public List<BoardingPass> BoardingPasses { get; set; }
    }
}
