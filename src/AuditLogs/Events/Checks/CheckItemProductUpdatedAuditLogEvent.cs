/*
 * Records a replacement of the product on a check item. It keeps the old and new ordered product,
 * the unit price and unit quantity on each side, and the check, outlet, user, sales location and
 * item list. JSON deserialization goes through the marked constructor, protobuf-net goes through
 * the private constructor and sixteen numbered properties, and only SourceModified stays writable
 * from outside.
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
public class CheckItemProductUpdatedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// The constructor lists the products before the prices, while the tags put the prices first;
    /// this causes no mismatch because JSON binds by parameter name and protobuf by tag number.
    /// </summary>
    [JsonConstructor]
    public CheckItemProductUpdatedAuditLogEvent(Guid outletId,
        Guid tenantUserId,
        Guid checkId,
        OrderedProduct oldProduct,
        OrderedProduct newProduct,
        Guid? clientId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        PricePerUnit oldPrice,
        Quantity oldUnitQuantity,
        PricePerUnit newPrice,
        Quantity newUnitQuantity,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental)
    {
        OutletId = outletId;
        TenantUserId = tenantUserId;
        CheckId = checkId;
        OldProduct = oldProduct;
        NewProduct = newProduct;
        ClientId = clientId;
        SalesLocation = salesLocation;
        Items = items;
        OldPrice = oldPrice;
        OldUnitQuantity = oldUnitQuantity;
        NewPrice = newPrice;
        NewUnitQuantity = newUnitQuantity;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }

    /// <summary>
    /// Parameterless constructor for protobuf-net, which then sets the tagged properties privately.
    /// </summary>
    private CheckItemProductUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(3)]
    public Guid CheckId { get; private set; }

    /// <summary>
    /// Tags 4 through 7 hold the old price and quantity followed by the new price and quantity, so
    /// the two sides cannot be told apart by type alone.
    /// </summary>
    [ProtoMember(4)]
    public PricePerUnit OldPrice { get; private set; }

    [ProtoMember(5)]
    public Quantity OldUnitQuantity { get; private set; }

    [ProtoMember(6)]
    public PricePerUnit NewPrice { get; private set; }

    [ProtoMember(7)]
    public Quantity NewUnitQuantity { get; private set; }

    /// <summary>
    /// OldProduct and NewProduct use tags 8 and 9, after the price and quantity fields.
    /// </summary>
    [ProtoMember(8)]
    public OrderedProduct OldProduct { get; private set; }

    [ProtoMember(9)]
    public OrderedProduct NewProduct { get; private set; }

    [ProtoMember(10)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(11)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(12)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(13)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Has a public setter, so it can change after the event is built.
    /// </summary>
    [ProtoMember(14)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(15)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(16)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Returns a new Version 1.2 on each call, independent of the stored data.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 2);
    }
}
