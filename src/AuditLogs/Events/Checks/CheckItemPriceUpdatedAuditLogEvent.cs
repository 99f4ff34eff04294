/*
 * Records a change to a check item's unit price, keeping the old and new PricePerUnit with the
 * check, outlet, user, sales location and item list. The object is read either from JSON through
 * the marked constructor or from protobuf through the private constructor, and afterwards only
 * SourceModified can be reassigned.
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
public class CheckItemPriceUpdatedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Parameter order is outlet, user, then check; because JSON binds by name, this order only
    /// affects direct calls, and protobuf-net ignores the constructor.
    /// </summary>
    [JsonConstructor]
    public CheckItemPriceUpdatedAuditLogEvent(Guid outletId,
        Guid tenantUserId,
        Guid checkId,
        PricePerUnit oldPrice,
        PricePerUnit newPrice,
        Guid? clientId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental)
    {
        OutletId = outletId;
        TenantUserId = tenantUserId;
        CheckId = checkId;
        OldPrice = oldPrice;
        NewPrice = newPrice;
        ClientId = clientId;
        SalesLocation = salesLocation;
        Items = items;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }

    /// <summary>
    /// Lets protobuf-net create the object before filling the private setters.
    /// </summary>
    private CheckItemPriceUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(3)]
    public Guid CheckId { get; private set; }

    /// <summary>
    /// OldPrice and NewPrice are kept exactly as given, and nothing here compares them.
    /// </summary>
    [ProtoMember(4)]
    public PricePerUnit OldPrice { get; private set; }

    [ProtoMember(5)]
    public PricePerUnit NewPrice { get; private set; }

    [ProtoMember(6)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(7)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(8)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(9)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// The only public setter in the class.
    /// </summary>
    [ProtoMember(10)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(11)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(12)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Returns a new, fixed Version 1.2 on every call.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 2);
    }
}
