/*
 * One boarding pass with its position, barcode text and format, and the coupons it carries.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Coupons.ICoupon
{
    public class BoardingPass
    {
        public int Position { get; set; } // non-nullable
        public string BarcodeReading { get; set; }
        public string BarcodeFormat { get; set; }
        public List<Coupon> Coupons { get; set; }
    }
}
