/*
 * Records an outlet moving from one license pool to another, carrying both the new and the
 * previous pool id so a consumer sees both sides of the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Outlets;

[ProtoContract]
public class OutletLicensePoolUpdatedEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid OutletId { get; set; }

    /// <summary>
    /// Both pool ids are nullable, so either side of the change may be absent.
    /// </summary>
    [ProtoMember(2)]
    public Guid? NewLicensePoolId { get; set; }

    [ProtoMember(3)]
    public Guid? PreviousLicensePoolId { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public OutletLicensePoolUpdatedEvent()
    {
    }

    public OutletLicensePoolUpdatedEvent(Guid outletId, Guid? newLicensePoolId, Guid? previousLicensePoolId)
    {
        OutletId = outletId;
        NewLicensePoolId = newLicensePoolId;
        PreviousLicensePoolId = previousLicensePoolId;
    }
}
