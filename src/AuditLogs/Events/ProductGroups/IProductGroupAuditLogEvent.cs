using System;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups
{
    /// <summary>
    /// Common shape of product group events, keyed by tenant and product group.
    /// </summary>
    public interface IProductGroupAuditLogEvent : IAuditLogEvent
    {
        Guid ProductGroupId { get; }

        Guid TenantId { get; }

        DateTime SourceModified { get; }
    }
}
