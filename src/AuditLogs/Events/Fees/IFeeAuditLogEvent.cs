using System;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Fees
{
    /// <summary>
    /// Common shape of fee events, keyed by tenant and fee.
    /// </summary>
    public interface IFeeAuditLogEvent : IAuditLogEvent
    {
        Guid FeeId { get; }

        Guid TenantId { get; }

        string Name { get; }

        DateTime SourceModified { get; }
    }
}
