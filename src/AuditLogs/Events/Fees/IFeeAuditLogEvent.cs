namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Fees;

/// <summary>
/// Marks fee events.
/// </summary>
public interface IFeeAuditLogEvent : IAuditLogEvent
{
}
