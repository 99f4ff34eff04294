/*
 * Carries the list of printer ids to update, with no other payload and no sub-versions.
 */
using MediatR;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.StarCloud;

[ProtoContract]
public class UpdateAvailableStarCloudPrinterEvent : BaseEvent
{
    [ProtoMember(1)]
    public List<Guid> PrinterIds { get; set; }

    public UpdateAvailableStarCloudPrinterEvent(List<Guid> printerIds)
    {
        // Stores the caller's list reference, so later changes to that list show up in the event.
        PrinterIds = printerIds;
    }

    public UpdateAvailableStarCloudPrinterEvent()
    {
    }

    public override Version GetDtoVersion()
    {
        return new Version(1, 0);
    }

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();
}
