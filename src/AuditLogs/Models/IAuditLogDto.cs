using System;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models
{
    /// <summary>
    /// A snapshot of an entity as an audit-log event carries it.
    /// </summary>
    public interface IAuditLogDto
    {
        Guid Id { get; }
    }
}
