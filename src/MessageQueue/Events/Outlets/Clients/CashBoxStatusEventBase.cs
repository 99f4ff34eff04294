using System;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Outlets.Clients;

/// <summary>
/// Shared fields for cash box open and close events. Protobuf carries them in this class's own
/// fields 1–4, and each event's members as an included message.
/// </summary>
[ProtoContract]
[ProtoInclude(10, typeof(CashBoxOpenEvent))]
[ProtoInclude(11, typeof(CashBoxCloseEvent))]
public abstract class CashBoxStatusEventBase : BaseEvent
{
    [ProtoMember(1)]
    public Guid OutletId { get; set; }

    [ProtoMember(2)]
    public Guid PosId { get; set; }

    [ProtoMember(3)]
    public string PosName { get; set; }

    [ProtoMember(4)]
    public DateTime TimeStamp { get; set; }

    /// <summary>
    /// Public, so that the derived parameterless constructors can chain to it.
    /// </summary>
    public CashBoxStatusEventBase()
    {
    }

    /// <summary>
    /// Only derived events call this.
    /// </summary>
    protected CashBoxStatusEventBase(Guid outletId, Guid posId,
        string posName, DateTime timeStamp)
    {
        OutletId = outletId;
        PosId = posId;
        PosName = posName;
        TimeStamp = timeStamp;
    }
}
