using System;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes
{
    /// <summary>
    /// Common shape of tax events, keyed by tenant and tax.
    /// </summary>
    public interface ITaxAuditLogEvent : IAuditLogEvent
    {
        Guid TaxId { get; }

        Guid TenantId { get; }

        DateTime SourceModified { get; }
    }
}
