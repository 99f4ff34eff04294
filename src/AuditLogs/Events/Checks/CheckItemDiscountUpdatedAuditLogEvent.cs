/*
 * Records a change to the discount on a check item, storing the discount before and after the
 * change beside the check, outlet, user, sales location and item list. JSON deserialization goes
 * through the marked constructor, while protobuf-net uses the private constructor and the numbered
 * properties.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Discounts;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemDiscountUpdatedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Assigns each argument unchanged, with no validation; a null discount, location or list is
    /// stored as null, and Items keeps the caller's list instance.
    /// </summary>
    [JsonConstructor]
    public CheckItemDiscountUpdatedAuditLogEvent(Guid outletId,
        Guid checkId,
        Discount? oldDiscount,
        Discount? newDiscount,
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
        OldDiscount = oldDiscount;
        NewDiscount = newDiscount;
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
    /// Parameterless entry point for protobuf-net, which then sets the properties through their
    /// private setters.
    /// </summary>
    private CheckItemDiscountUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    /// <summary>
    /// OldDiscount and NewDiscount are both nullable, so either side of the change may be absent.
    /// </summary>
    [ProtoMember(3)]
    public Discount? OldDiscount { get; private set; }

    [ProtoMember(4)]
    public Discount? NewDiscount { get; private set; }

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
    /// Public setter: the only value a holder of the event can change after it is built.
    /// </summary>
    [ProtoMember(10)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(11)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(12)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Always returns a fresh Version 1.2, independent of the instance.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 2);
    }
}
