/*
 * Holds one boarding pass read from a barcode, with its position, its barcode format and a list of
 * coupons that can be changed later. The JSON constructor and SetCoupons turn a null list into an
 * empty one, so Coupons is never null; a list that is passed in is kept as the same object, not
 * copied.
 */
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.ICoupon;

public class BoardingPass
{
    private List<Coupon> _coupons;

    [JsonConstructor]
    public BoardingPass(int position, string barcodeReading, string barcodeFormat, List<Coupon>? coupons)
    {
        Position = position;
        BarcodeReading = barcodeReading;
        BarcodeFormat = barcodeFormat;
        _coupons = coupons ?? new List<Coupon>();
    }

    public BoardingPass(int position, string barcodeReading, string barcodeFormat)
    {
        Position = position;
        BarcodeReading = barcodeReading;
        BarcodeFormat = barcodeFormat;
        _coupons = new List<Coupon>();
    }

    public int Position { get; }
    public string BarcodeReading { get; }
    public string BarcodeFormat { get; }
    public IReadOnlyList<Coupon> Coupons => _coupons;

    public void SetCoupons(List<Coupon>? coupons)
    {
        _coupons = coupons ?? new List<Coupon>();
    }

    public void AddCoupon(Coupon coupon)
    {
        _coupons.Add(coupon);
    }
    
    public void RemoveCoupon(Coupon coupon)
    {
        // List.Remove drops only the first coupon equal to the argument and does nothing if none
        // matches.
        _coupons.Remove(coupon);
    }
}
