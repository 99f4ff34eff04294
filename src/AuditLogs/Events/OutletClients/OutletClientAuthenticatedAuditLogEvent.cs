/*
 * Records that a tenant user authenticated on an outlet client, keeping the client, outlet and
 * user ids, the authentication timestamp and the source modification time. It implements
 * IAuditLogEvent directly rather than a cashbox or fee interface.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.OutletClients;

[ProtoContract]
public class OutletClientAuthenticatedAuditLogEvent : IAuditLogEvent
{
    [JsonConstructor]
    public OutletClientAuthenticatedAuditLogEvent(
        Guid outletClientId,
        Guid outletId,
        Guid tenantUserId,
        DateTime timestamp,
        DateTime sourceModified,
        AuditLogMetadata auditLogMetadata)
    {
        OutletClientId = outletClientId;
        OutletId = outletId;
        TenantUserId = tenantUserId;
        Timestamp = timestamp;
        SourceModified = sourceModified;
        AuditLogMetadata = auditLogMetadata;
    }

    private OutletClientAuthenticatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletClientId { get; private set; }

    [ProtoMember(2)]
    public Guid OutletId { get; private set; }

    /// <summary>
    /// Not nullable, unlike the cashbox events, so every authentication entry names a user id.
    /// </summary>
    [ProtoMember(3)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(4)]
    public DateTime Timestamp { get; private set; }

    /// <summary>
    /// Has a private setter here, while the fee and product group events expose a public one.
    /// </summary>
    [ProtoMember(5)]
    public DateTime SourceModified { get; private set; }

    [ProtoMember(6)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
