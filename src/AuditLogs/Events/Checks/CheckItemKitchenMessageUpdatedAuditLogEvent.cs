/*
 * Records a change to the kitchen message on a check item, keeping the old and new message text
 * with the check, outlet, user, sales location and item list. It can be read from JSON through the
 * marked constructor or from protobuf through the private constructor, and each property is fixed
 * after that except SourceModified.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemKitchenMessageUpdatedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Newtonsoft.Json matches JSON properties to these parameters by name; values are stored as
    /// passed, including null strings, and Items refers to the same list the caller holds.
    /// </summary>
    [JsonConstructor]
    public CheckItemKitchenMessageUpdatedAuditLogEvent(Guid outletId,
        Guid checkId,
        string oldMessage,
        string newMessage,
        Guid? clientId,
        Guid tenantUserId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental)
    {
        OutletId = outletId;
        CheckId = checkId;
        OldMessage = oldMessage;
        NewMessage = newMessage;
        ClientId = clientId;
        TenantUserId = tenantUserId;
        SalesLocation = salesLocation;
        Items = items;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }

    /// <summary>
    /// Used by protobuf-net to create the instance before it writes the tagged properties.
    /// </summary>
    private CheckItemKitchenMessageUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    /// <summary>
    /// The ProtoMember numbers 3 and 4 identify the old and new message on the wire, so swapping
    /// them would exchange the two texts in stored data.
    /// </summary>
    [ProtoMember(3)]
    public string OldMessage { get; private set; }

    [ProtoMember(4)]
    public string NewMessage { get; private set; }

    [ProtoMember(5)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(6)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(7)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(8)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(9)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Has a public setter, so it remains writable after construction.
    /// </summary>
    [ProtoMember(10)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(11)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(12)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Returns a new Version 1.2 every time it is called.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 2);
    }
}
