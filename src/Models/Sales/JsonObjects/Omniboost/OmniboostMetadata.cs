/*
 * Holds the Omniboost guest and way-of-payment ids. Equals matches only when both Guids agree, and
 * since both are value types, the comparison cannot throw on missing values.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Omniboost
{
  public class OmniboostMetadata
  {
    public Guid GuestId { get; set; }

    public Guid WayOfPaymentId { get; set; }

    public override bool Equals(object obj)
    {
      var omniboostMetaData = obj as OmniboostMetadata;

      if (omniboostMetaData != null && omniboostMetaData.GuestId.Equals(this.GuestId))
      {
        return omniboostMetaData.WayOfPaymentId.Equals(this.WayOfPaymentId);
      }

      return false;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
