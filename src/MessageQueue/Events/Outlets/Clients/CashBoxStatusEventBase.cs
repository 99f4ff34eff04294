using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Outlets.Clients;

/// <summary>
/// Shared fields for cash box open and close events. The properties carry no ProtoMember attributes
/// in this class.
/// </summary>
public abstract class CashBoxStatusEventBase : BaseEvent
{
    public Guid OutletId { get; set; }

    public Guid PosId { get; set; }

    public string PosName { get; set; }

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
