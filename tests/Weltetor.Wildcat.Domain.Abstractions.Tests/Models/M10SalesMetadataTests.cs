/*
 * Checks the merging of coupon metadata. It also checks that stored sales metadata types keep
 * value equality after a Newtonsoft JSON round trip.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Loyalty;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.PaymentProviders;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Reservation.Maitres;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.ICoupon;
using MetadataLineItemDiscount = Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Loyalty.LineItemDiscount;
using MetadataMaitresCustomerInfo = Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Maitres.MaitresCustomerInfo;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M10SalesMetadataTests
{
    /// <summary>
    /// Builds a coupon where only the reference and position vary.
    /// </summary>
    private static Coupon C(string couponRef, int position) =>
        new(couponRef, "type", 10m, "SEK", "kr", null, null, "obj", CouponTypes.Discount, position, "pm", CouponBenefitTypes.Currency);

    private static BoardingPass Pass(string barcode, params Coupon[] coupons) => new(1, barcode, "qr", [.. coupons]);

    [Fact]
    public void CouponMetadata_merge_keeps_destination_coupons_and_renumbers_source_ones()
    {
        var dstB = C("B", 3);
        var dst = new ICouponMetadata([Pass("P1", C("A", 1), dstB)]);
        var src = new ICouponMetadata([Pass("P1", C("B", 1), C("C", 2)), Pass("P2", C("D", 5))]);

        // Boarding passes are matched by barcode reading. In pass P1 the destination keeps A@1 and
        // its own B@3 instance, source B is dropped as a repeated reference, and source C at 2
        // becomes 5. Pass P2 is new and appended, with D at 5 becoming 6. Numbering therefore
        // continues past the destination's highest position, 3, across passes, and position 4
        // stays unused.
        var merged = ICouponMetadata.Merge(src, dst);

        Assert.Equal(["P1", "P2"], merged.BoardingPasses.Select(p => p.BarcodeReading));
        var p1 = merged.BoardingPasses[0].Coupons;
        Assert.Equal(["A@1", "B@3", "C@5"], p1.Select(c => $"{c.CouponRef}@{c.Position}"));
        Assert.Same(dstB, p1[1]);
        Assert.Equal(["D@6"], merged.BoardingPasses[1].Coupons.Select(c => $"{c.CouponRef}@{c.Position}"));
        // A null source returns the destination object itself.
        Assert.Same(dst, ICouponMetadata.Merge(null, dst));
    }

    private static readonly DateTime Day = new(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Serializes with default Newtonsoft settings and reads back a new instance.
    /// </summary>
    private static T RoundTrip<T>(T value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));

    [Fact]
    public void Stored_metadata_compares_equal_after_a_json_round_trip()
    {
        var discount = new MetadataLineItemDiscount("s1", 5m, LoyaltyLineItemTypes.SaleItem);
        discount.SetOrderLineItemId("o1");
        // The order line id set after construction survives the round trip.
        Assert.Equal("o1", RoundTrip(discount).OrderLineItemId);
        Assert.Equal(discount, RoundTrip(discount));

        var saleDiscount = new LineItemDiscount { SaleLineItemId = "s1", DiscountValue = 5m };
        Assert.Equal(saleDiscount, RoundTrip(saleDiscount));
        var guest = new MetadataMaitresCustomerInfo(1, Day, null, null, null, "g@example.com", "G", "H", null);
        Assert.Equal(guest, RoundTrip(guest));
        Assert.Equal(new MaitresMetadata { CheckedIn = Day }, RoundTrip(new MaitresMetadata { CheckedIn = Day }));

        var provider = new PaymentProviderMetaData("ext");
        Assert.Equal(provider, RoundTrip(provider));

        var loyalty = new LoyaltyMetadata
        {
            LoyaltyProviderType = LoyaltyProviderType.Como, CustomerInfo = new CustomerInfo(), RedeemCodes = ["c"],
            RedeemKeys = ["k"], RedeemCodeSummary = [], RedeemKeySummary = [], DealSummary = [], LineItemDiscounts = [],
        };
        // After RemoveCustomer the loyalty metadata still round-trips equal. Emptying RedeemKeys
        // on a copy makes it unequal in both directions, so collections take part in equality by
        // content.
        loyalty.RemoveCustomer();
        Assert.Equal(loyalty, RoundTrip(loyalty));
        var withKeys = RoundTrip(loyalty);
        withKeys.RedeemKeys = [];
        Assert.NotEqual(loyalty, withKeys);
        Assert.NotEqual(withKeys, loyalty);
    }
}
