/*
 * Records that a fee was detached from an outlet, keeping the fee, tenant and outlet ids with the
 * fee's name, its optional account id and voucher tracking value. It has the same properties and
 * tags as FeeAddedToOutletAuditLogEvent, so only the event type tells an addition from a removal.
 * JSON reading goes through the marked constructor, and protobuf reading goes through the private
 * one.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Fees;

[ProtoContract]
public class FeeRemovedFromOutletAuditLogEvent : IFeeAuditLogEvent
{
    [JsonConstructor]
    public FeeRemovedFromOutletAuditLogEvent(
        Guid feeId,
        Guid tenantId,
        Guid outletId,
        string name,
        Guid? accountId,
        VoucherTracking tracking,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        FeeId = feeId;
        TenantId = tenantId;
        OutletId = outletId;
        Name = name;
        AccountId = accountId;
        Tracking = tracking;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private FeeRemovedFromOutletAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid FeeId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    [ProtoMember(4)]
    public string Name { get; private set; }

    /// <summary>
    /// Null when no account id was passed; the constructor accepts it unchanged.
    /// </summary>
    [ProtoMember(5)]
    public Guid? AccountId { get; private set; }

    [ProtoMember(6)]
    public VoucherTracking Tracking { get; private set; }

    [ProtoMember(7)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Publicly settable, unlike the other properties of this event.
    /// </summary>
    [ProtoMember(8)]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
