namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes;

/// <summary>
/// Marks tax events.
/// </summary>
public interface ITaxAuditLogEvent : IAuditLogEvent
{
}
