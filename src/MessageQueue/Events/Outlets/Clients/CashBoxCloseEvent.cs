/*
 * Describes a cash box being closed at a point of sale, adding the closing user and the local
 * clock time to the outlet, terminal and timestamp fields held by its base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Outlets.Clients;

[ProtoContract]
public class CashBoxCloseEvent : CashBoxStatusEventBase
{
    [ProtoMember(1)]
    public Guid? UserId { get; set; }
    
    /// <summary>
    /// Not nullable, so an unset value reads as DateTime.MinValue.
    /// </summary>
    [ProtoMember(2)]
    public DateTime LocalTimeStamp { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public CashBoxCloseEvent() : base()
    {
    }

    public CashBoxCloseEvent(Guid outletId, Guid posId, string posName, DateTime timeStamp, 
        Guid? userId, DateTime localTimestamp)
        : base(outletId, posId, posName, timeStamp)
    {
        UserId = userId;
        LocalTimeStamp = localTimestamp;
    }
}
