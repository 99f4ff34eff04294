/*
 * Audit event for cashbox status; unlike the check event, ClientId is required and TenantUserId
 * may be null.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.OutletClients;

public interface ICashboxStatusAuditLogEvent : IAuditLogEvent
{
    Guid OutletId { get; }
    Guid ClientId { get; }
    string ClientName { get; }
    Guid? TenantUserId { get; }
    DateTime Timestamp { get; }
}
