/*
 * Reports a new change sum for one point of sale in an outlet, carrying the terminal's name and
 * the amount as a Money value; it derives directly from BaseEvent rather than from the cash box
 * status base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Outlets.Clients;

[ProtoContract]
public class PosChangeSumUpdatedEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid OutletId { get; set; }

    [ProtoMember(2)]
    public Guid PosId { get; set; }

    [ProtoMember(3)]
    public string Name { get; set; }

    [ProtoMember(4)]
    public Money Amount { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();


    /// <summary>
    /// Left empty so a deserializer can create the object first and then fill its properties.
    /// </summary>
    public PosChangeSumUpdatedEvent()
    {
    }

    public PosChangeSumUpdatedEvent(Guid outletId, Guid posId, string name, Money amount)
    {
        OutletId = outletId;
        PosId = posId;
        Name = name;
        Amount = amount;
    }
}
