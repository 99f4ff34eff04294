/*
 * Records that a client closed the cashbox of an outlet, keeping the outlet and client ids, the
 * client's name, an optional tenant user id, and both a timestamp and a local timestamp. It
 * implements ICashboxStatusAuditLogEvent, which it shares with OpenCashboxAuditLogEvent, and it
 * carries no SourceModified value.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.OutletClients;

[ProtoContract]
public class CloseCashboxAuditLogEvent : ICashboxStatusAuditLogEvent
{
    [JsonConstructor]
    public CloseCashboxAuditLogEvent(
        Guid outletId,
        Guid clientId,
        string clientName,
        Guid? tenantUserId,
        DateTime timestamp,
        DateTime localTimestamp,
        AuditLogMetadata auditLogMetadata)
    {
        OutletId = outletId;
        ClientId = clientId;
        ClientName = clientName;
        TenantUserId = tenantUserId;
        Timestamp = timestamp;
        LocalTimestamp = localTimestamp;
        AuditLogMetadata = auditLogMetadata;
    }

    private CloseCashboxAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid ClientId { get; private set; }

    [ProtoMember(3)]
    public string ClientName { get; private set; }

    /// <summary>
    /// May be null, so a close can be recorded without a tenant user.
    /// </summary>
    [ProtoMember(4)]
    public Guid? TenantUserId { get; private set; }

    [ProtoMember(5)]
    public DateTime Timestamp { get; private set; }

    /// <summary>
    /// Required here, whereas the open event allows a null local timestamp.
    /// </summary>
    [ProtoMember(6)]
    public DateTime LocalTimestamp { get; private set; }

    [ProtoMember(7)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
