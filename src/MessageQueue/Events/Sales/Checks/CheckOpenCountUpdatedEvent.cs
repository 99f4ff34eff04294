/*
 * Publishes the current number of open checks for an outlet as a plain count, with no nested
 * models and so no sub-versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Checks;

[ProtoContract]
public class CheckOpenCountUpdatedEvent : BaseEvent
{
    [ProtoMember(1)] public Guid OutletId { get; set; }

    /// <summary>
    /// A plain int, so an event built with the parameterless constructor carries 0 until it is set.
    /// </summary>
    [ProtoMember(2)] public int OpenChecksCount { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public CheckOpenCountUpdatedEvent()
    {
    }

    public CheckOpenCountUpdatedEvent(Guid outletId, int openChecksCount)
    {
        OutletId = outletId;
        OpenChecksCount = openChecksCount;
    }
}
