/*
 * Carries the GuestId and WayOfPaymentId Guids that PointsLiabilityPayloadJson nests under
 * metadata.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost;

public class OmniboostMetadata
{
    public Guid GuestId { get; set; }

    public Guid WayOfPaymentId { get; set; }
}
