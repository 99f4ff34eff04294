/*
 * Is the JSON payload of an order metadata record and mirrors the six integration properties of
 * the check payload, so check metadata can carry over to an order. The copying constructor shares
 * references instead of cloning, so a later change to a nested object through either payload shows
 * in both. Properties left unset stay null, as in the check payload.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.GiftCards;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Wallets.Stammy;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Loyalty;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Omniboost;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.PaymentProviders;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Reservation.Maitres;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Coupons.ICoupon;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders.JsonObjects
{
  public class OrderMetaData : IOrderMetaData
  {
    public OrderMetaData() { }

    /// <summary>
    /// A null checkMetaData throws on its first property read.
    /// </summary>
    public OrderMetaData(CheckMetaData checkMetaData)
    {
      LoyaltyMetadata = checkMetaData.LoyaltyMetadata;
      OmniboostMetadata = checkMetaData.OmniboostMetadata;
      StammyMetadata = checkMetaData.StammyMetadata;
      PaymentProvierMetaData = checkMetaData.PaymentProvierMetaData;
      MaitresMetadata = checkMetaData.MaitresMetadata;
      ICouponMetadata = checkMetaData.ICouponMetadata;
    }


    public LoyaltyMetadata LoyaltyMetadata { get; set; }

    public OmniboostMetadata OmniboostMetadata { get; set; }

    public StammyWalletMetaData StammyMetadata { get; set; }

    /// <summary>
    /// The names match those in CheckMetaData, so the same JSON fills either type.
    /// </summary>
    public PaymentProviderMetaData PaymentProvierMetaData { get; set; }

    public MaitresMetadata MaitresMetadata { get; set; }

    public ICouponMetadata ICouponMetadata { get; set; }
  }
}
