/*
 * Common contract for outlet audit events, exposing tenant, outlet and source modification time.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Outlets
{
    public interface IOutletAuditLogEvent : IAuditLogEvent
    {
        Guid TenantId { get; }

        Guid OutletId { get; }

        DateTime SourceModified { get; }
    }
}
