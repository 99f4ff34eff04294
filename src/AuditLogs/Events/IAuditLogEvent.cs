/*
 * Common base of the audit events shown here: a MediatR notification that is also typed as a
 * message-queue DTO and carries AuditLogMetadata.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events;

public interface IAuditLogEvent : INotification, IMessageQueueDto
{
    AuditLogMetadata AuditLogMetadata { get; }
}
