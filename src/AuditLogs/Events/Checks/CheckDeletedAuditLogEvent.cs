/*
 * Describes the deletion of a check, carrying its outlet, client, sales location, sale source,
 * items and an optional target check id, plus two separate action-type values. Both serializers
 * round-trip the same properties: Json.NET through the annotated constructor, protobuf-net through
 * the private parameterless constructor and field numbers 1 to 14. GetDtoVersion reports 1.3,
 * while the other check events shown report 1.2.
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
    public class CheckDeletedAuditLogEvent : ICheckAuditLogEvent
    {
        /// <summary>
        /// actionType and actionTypes are distinct parameters, mapped to ActionType (field 8) and
        /// ActionTypes (field 14). Json.NET tells the two keys apart only by the trailing s, and it
        /// leaves either one at its default when its key is absent.
        /// </summary>
        [JsonConstructor]
        public CheckDeletedAuditLogEvent(
            Guid outletId,
            Guid checkId,
            Guid tenantUserId,
            Guid? clientId,
            SalesLocationInfoWithName salesLocation,
            Guid saleSourceId,
            List<CheckItem> items,
            CheckActionTypes actionType,
            Guid? targetCheckId,
            AuditLogMetadata auditLogMetadata,
            DateTime sourceModified, 
            DateTime timestamp,
            Incremental incremental, 
            CheckActionTypes actionTypes)
        {
            OutletId = outletId;
            CheckId = checkId;
            TenantUserId = tenantUserId;
            ClientId = clientId;
            SalesLocation = salesLocation;
            SaleSourceId = saleSourceId;
            Items = items;
            ActionType = actionType;
            TargetCheckId = targetCheckId;
            AuditLogMetadata = auditLogMetadata;
            SourceModified = sourceModified;
            Timestamp = timestamp;
            Incremental = incremental;
            ActionTypes = actionTypes;
        }

        private CheckDeletedAuditLogEvent()
        {
        }

        [ProtoMember(1)] public Guid OutletId { get; private set; }

        [ProtoMember(2)] public Guid CheckId { get; private set; }

        [ProtoMember(3)] public Guid TenantUserId { get; private set; }

        [ProtoMember(4)] public Guid? ClientId { get; private set; }

        [ProtoMember(5)] public SalesLocationInfoWithName SalesLocation { get; private set; }

        [ProtoMember(6)] public Guid SaleSourceId { get; private set; }

        /// <summary>
        /// Items holds the list reference passed to the constructor, not a copy, so later changes
        /// made by the caller show in the event.
        /// </summary>
        [ProtoMember(7)] public List<CheckItem> Items { get; private set; }
        
        [ProtoMember(8)] public CheckActionTypes ActionType { get; private set; }

        [ProtoMember(9)] public Guid? TargetCheckId { get; private set; }

        [ProtoMember(10)] public AuditLogMetadata AuditLogMetadata { get; private set; }

        /// <summary>
        /// SourceModified is the only member here with a public setter, so it is the only value
        /// that can change after construction.
        /// </summary>
        [ProtoMember(11)] public DateTime SourceModified { get; set; }
        
        [ProtoMember(12)] public DateTime Timestamp { get; private set; }

        [ProtoMember(13)] public Incremental Incremental { get; private set; }

        [ProtoMember(14)] public CheckActionTypes ActionTypes { get; private set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 3);
        }
        
    }
}
