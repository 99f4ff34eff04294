namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models;

/// <summary>
/// Marks a snapshot of an entity as an audit-log event carries it.
/// </summary>
public interface IAuditLogDto
{
}
