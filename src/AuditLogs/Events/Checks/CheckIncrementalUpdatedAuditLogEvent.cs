/*
 * Records, as an immutable audit log event, a change to the incremental numbering attached to a
 * check. It carries both the old and the new Incremental snapshots, along with the check's outlet,
 * user, client, sales location and items. Newtonsoft.Json rebuilds it through the marked
 * constructor, because every property is get-only and can be set nowhere else.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Incrementals;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

public class CheckIncrementalUpdatedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Each parameter name matches a property name, which is how Newtonsoft pairs JSON fields with
    /// arguments. Renaming one without the other leaves that property at its default after
    /// deserialization.
    /// </summary>
    [JsonConstructor]
    public CheckIncrementalUpdatedAuditLogEvent(
        Guid checkId,
        Guid outletId,
        Guid tenantUserId,
        Guid? clientId,
        SalesLocationInfo? salesLocation,
        List<CheckItem> items,
        Incremental oldIncremental,
        Incremental newIncremental,
        AuditLogMetaData auditLogMetaData,
        DateTime sourceModified,
        DateTime timestamp)
    {
        CheckId = checkId;
        OutletId = outletId;
        TenantUserId = tenantUserId;
        ClientId = clientId;
        SalesLocation = salesLocation;
        Items = items;
        OldIncremental = oldIncremental;
        NewIncremental = newIncremental;
        AuditLogMetaData = auditLogMetaData;
        SourceModified = sourceModified;
        Timestamp = timestamp;
    }

    public Guid CheckId { get; }

    public Guid OutletId { get; }

    public Guid TenantUserId { get; }

    public Guid? ClientId { get; }

    public SalesLocationInfo? SalesLocation { get; }

    public List<CheckItem>? Items { get; }

    public Incremental OldIncremental { get; }

    public Incremental NewIncremental { get; }

    public AuditLogMetaData AuditLogMetaData { get; }

    public DateTime SourceModified { get; }

    public DateTime Timestamp { get; }

    public Version GetDtoVersion() => new Version(1, 0);
}
