/*
 * Contract for an audit event about a check. It adds check, outlet, user and location data, an
 * item list, a timestamp and an Incremental value to IAuditLogEvent. ClientId is the only nullable
 * id here.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

public interface ICheckAuditLogEvent : IAuditLogEvent
{
    Guid? ClientId { get; }
    Guid CheckId { get; }
    Guid OutletId { get; }
    Guid TenantUserId { get; }
    SalesLocationInfoWithName SalesLocation { get; }
    List<CheckItem> Items { get; }
    DateTime Timestamp { get; }
    Incremental Incremental { get; }
}
