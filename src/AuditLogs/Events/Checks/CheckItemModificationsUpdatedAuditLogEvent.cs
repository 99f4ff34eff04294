/*
 * Records a change to the product modifications of a check item, holding the full lists from
 * before and after the change with the check, outlet, user, sales location and item list.
 * Instances come from the JSON constructor or from protobuf-net via the private constructor, and
 * only SourceModified has a public setter.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemModificationsUpdatedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Here tenantUserId is the third parameter, ahead of the modification lists; JSON binding
    /// matches by name, so this order matters only to direct callers.
    /// </summary>
    [JsonConstructor]
    public CheckItemModificationsUpdatedAuditLogEvent(Guid outletId,
        Guid checkId,
        Guid tenantUserId,
        List<ProductModification> oldMods,
        List<ProductModification> newMods,
        Guid? clientId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental)
    {
        OutletId = outletId;
        CheckId = checkId;
        TenantUserId = tenantUserId;
        OldMods = oldMods;
        NewMods = newMods;
        ClientId = clientId;
        SalesLocation = salesLocation;
        Items = items;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }

    /// <summary>
    /// Parameterless constructor that protobuf-net can use before populating the tagged properties.
    /// </summary>
    private CheckItemModificationsUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    /// <summary>
    /// Tag 3 holds the user here; tag numbers only have to be unique within this class.
    /// </summary>
    [ProtoMember(3)]
    public Guid TenantUserId { get; private set; }

    /// <summary>
    /// OldMods and NewMods hold the same list instances that were passed in, so changing those
    /// lists afterwards also changes what this event records.
    /// </summary>
    [ProtoMember(4)]
    public List<ProductModification> OldMods { get; private set; }

    [ProtoMember(5)]
    public List<ProductModification> NewMods { get; private set; }

    [ProtoMember(6)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(7)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(8)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(9)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Writable from outside through its public setter, unlike the other properties.
    /// </summary>
    [ProtoMember(10)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(11)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(12)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Constant Version 1.2, created anew on each call.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 2);
    }
}
