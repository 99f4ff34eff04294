/*
 * Records items added to a check, carrying the full item list with the check's outlet, user,
 * optional client, sales location, action type and optional parent check id. Json.NET builds it
 * through the annotated constructor, whose parameter names must keep matching the JSON keys.
 * protobuf-net uses the private parameterless constructor and field numbers 1 to 12. GetDtoVersion
 * always reports 1.2.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks
{
    [ProtoContract]
    public class CheckItemAddedAuditLogEvent : ICheckAuditLogEvent
    {
        [JsonConstructor]
        public CheckItemAddedAuditLogEvent(
            Guid outletId,
            Guid checkId,
            Guid tenantUserId,
            Guid? clientId,
            SalesLocationInfoWithName salesLocation,
            List<CheckItem> items,
            CheckActionTypes actionType,
            Guid? parentCheckId,
            AuditLogMetadata auditLogMetadata,
            DateTime sourceModified, 
            DateTime timestamp,
            Incremental incremental)
        {
            OutletId = outletId;
            CheckId = checkId;
            TenantUserId = tenantUserId;
            ClientId = clientId;
            SalesLocation = salesLocation;
            Items = items;
            ActionType = actionType;
            ParentCheckId = parentCheckId;
            AuditLogMetadata = auditLogMetadata;
            SourceModified = sourceModified;
            Timestamp = timestamp;
            Incremental = incremental;
        }

        private CheckItemAddedAuditLogEvent()
        {
        }

        [ProtoMember(1)] public Guid OutletId { get; private set; }

        [ProtoMember(2)] public Guid CheckId { get; private set; }

        [ProtoMember(3)] public Guid TenantUserId { get; private set; }

        [ProtoMember(4)] public Guid? ClientId { get; private set; }

        [ProtoMember(5)] public SalesLocationInfoWithName SalesLocation { get; private set; }

        /// <summary>
        /// Items is the list passed to the constructor, not a copy, and it is null if null was
        /// passed, since nothing here checks it.
        /// </summary>
        [ProtoMember(6)] public List<CheckItem> Items { get; private set; }
        
        [ProtoMember(7)] public CheckActionTypes ActionType { get; private set; }

        /// <summary>
        /// ParentCheckId is optional: protobuf-net does not write a null value, so a missing field
        /// reads back as null.
        /// </summary>
        [ProtoMember(8)] public Guid? ParentCheckId { get; private set; }

        [ProtoMember(9)] public AuditLogMetadata AuditLogMetadata { get; private set; }

        /// <summary>
        /// The public setter lets SourceModified be replaced after construction, while every other
        /// member stays as the constructor set it.
        /// </summary>
        [ProtoMember(10)] public DateTime SourceModified { get; set; }
        
        [ProtoMember(11)] public DateTime Timestamp { get; private set; }

        [ProtoMember(12)] public Incremental Incremental { get; private set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 2);
        }
        
    }
}
