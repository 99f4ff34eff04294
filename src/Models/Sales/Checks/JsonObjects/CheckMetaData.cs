/*
 * Is the JSON payload of a check metadata record, with one property per integration. Each property
 * stays null when that integration's object is missing from the JSON. OrderMetaData copies all six
 * properties when it is built from this payload.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.GiftCards;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Wallets.Stammy;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Loyalty;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Omniboost;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.PaymentProviders;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Reservation.Maitres;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Coupons.ICoupon;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects
{
  public class CheckMetaData : ICheckMetaData
  {
    public CheckMetaData() { }

    public LoyaltyMetadata LoyaltyMetadata { get; set; }

    public OmniboostMetadata OmniboostMetadata { get; set; }

    public StammyWalletMetaData StammyMetadata { get; set; }

    /// <summary>
    /// The property name is the JSON key by default, so renaming it stops stored payloads from
    /// filling it.
    /// </summary>
    public PaymentProviderMetaData PaymentProvierMetaData { get; set; }

    public MaitresMetadata MaitresMetadata { get; set; }

    public ICouponMetadata ICouponMetadata { get; set; }
  }
}
