/*
 * Records a single change to a check item's course, keeping the old and new course name and
 * position together with the check, outlet, user, sales location and item list it concerns. The
 * object is built either through the JSON constructor or by protobuf-net through the private
 * constructor and private setters, and afterwards only SourceModified can be reassigned from
 * outside.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

/// <summary>
/// protobuf-net identifies each property by its ProtoMember number, not by its name or declaration
/// order, so renumbering a property stops earlier serialized data from mapping back onto it.
/// </summary>
[ProtoContract]
public class CheckItemCourseUpdatedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Newtonsoft.Json builds the object through this constructor, matching JSON properties to
    /// parameters by name; arguments are stored without any checks, and the Items list is kept by
    /// reference, so later edits to the caller's list show up in this event.
    /// </summary>
    [JsonConstructor]
    public CheckItemCourseUpdatedAuditLogEvent(Guid outletId,
        Guid checkId,
        string oldCourseName,
        string newCourseName,
        int oldCoursePosition,
        int newCoursePosition,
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
        OldCourseName = oldCourseName;
        NewCourseName = newCourseName;
        OldCoursePosition = oldCoursePosition;
        NewCoursePosition = newCoursePosition;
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
    /// Lets protobuf-net create an empty instance and then fill the tagged properties through their
    /// private setters.
    /// </summary>
    private CheckItemCourseUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    [ProtoMember(3)]
    public string OldCourseName { get; private set; }

    [ProtoMember(4)]
    public string NewCourseName { get; private set; }

    [ProtoMember(5)]
    public int OldCoursePosition { get; private set; }

    [ProtoMember(6)]
    public int NewCoursePosition { get; private set; }

    [ProtoMember(7)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(8)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(9)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(10)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(11)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Unlike every other property here, this one has a public setter, so it can be reassigned
    /// after construction.
    /// </summary>
    [ProtoMember(12)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(13)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(14)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Returns a new Version 1.2 on each call; the value is constant and never depends on the
    /// event's data.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 2);
    }
}
