/*
 * Common contract for account audit events, adding the affected account and its source
 * modification time to IAuditLogEvent.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Accounts;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Accounts
{
    public interface IAccountAuditLogEvent : IAuditLogEvent
    {
        Account Account { get; }
        DateTime SourceModified { get; }
    }
}
