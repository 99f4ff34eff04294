/*
 * Contract shared by product audit events: the affected product snapshot and its source
 * modification time.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products
{
    public interface IProductAuditLogEvet : IAuditLogEvent
    {
        Product Product { get; }
        DateTime SourceModified { get; }
    }
}
