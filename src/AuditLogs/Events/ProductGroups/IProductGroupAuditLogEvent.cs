namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;

/// <summary>
/// Marks product group events.
/// </summary>
public interface IProductGroupAuditLogEvent : IAuditLogEvent
{
}
