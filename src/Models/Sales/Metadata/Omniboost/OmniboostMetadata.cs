/*
 * Links a sale to an external guest and a way of payment, both stored as Guids that are fixed at
 * construction.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Omniboost;

public class OmniboostMetadata: IMetadata
{
    [JsonConstructor]
    public OmniboostMetadata(Guid guestId, Guid wayOfPaymentId)
    {
        GuestId = guestId;
        WayOfPaymentId = wayOfPaymentId;
    }
    
    public Guid GuestId { get;  }
    public Guid WayOfPaymentId { get; }
    
    /// <summary>
    /// Equal only when both Guids match; Guid.Empty is compared like any other value.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is OmniboostMetadata metadata)
        {
            return metadata.GuestId.Equals(GuestId) &&
                   metadata.WayOfPaymentId.Equals(WayOfPaymentId);
        }
        return false;
    }
    
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public string GetMetadataType() => MetadataTypes.Omniboost;
}
