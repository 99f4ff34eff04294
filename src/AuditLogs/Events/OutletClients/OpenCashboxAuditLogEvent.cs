/*
 * Records that a client opened the cashbox of an outlet, keeping the outlet and client ids, the
 * client's name, an optional tenant user id, the timestamps and whether the opening was manual.
 * Like the close event, it implements ICashboxStatusAuditLogEvent and is read from JSON through
 * the marked constructor or from protobuf through the private one.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.OutletClients;

[ProtoContract]
public class OpenCashboxAuditLogEvent : ICashboxStatusAuditLogEvent
{
    [JsonConstructor]
    public OpenCashboxAuditLogEvent(
        Guid outletId,
        Guid clientId,
        string clientName,
        Guid? tenantUserId,
        DateTime timeStamp,
        DateTime? localTimestamp,
        bool hasManuallyOpened,
        AuditLogMetadata auditLogMetadata)
    {
        OutletId = outletId;
        ClientId = clientId;
        ClientName = clientName;
        TenantUserId = tenantUserId;
        Timestamp = timeStamp;
        LocalTimestamp = localTimestamp;
        HasManuallyOpened = hasManuallyOpened;
        AuditLogMetadata = auditLogMetadata;
    }

    private OpenCashboxAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid ClientId { get; private set; }

    [ProtoMember(3)]
    public string ClientName { get; private set; }

    [ProtoMember(4)]
    public Guid? TenantUserId { get; private set; }

    [ProtoMember(5)]
    public DateTime Timestamp { get; private set; }

    /// <summary>
    /// Nullable here, so an open may have no local time, unlike the close event.
    /// </summary>
    [ProtoMember(6)]
    public DateTime? LocalTimestamp { get; private set; }

    /// <summary>
    /// Takes whatever flag the caller passes; no check is made against the other values.
    /// </summary>
    [ProtoMember(7)]
    public bool HasManuallyOpened { get; private set; }

    [ProtoMember(8)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
