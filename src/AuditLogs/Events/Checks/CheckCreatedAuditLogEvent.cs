/*
 * Holds the data of a check-creation audit entry: the annotated constructor assigns each argument
 * to its property, and protobuf-net reads and writes the same properties by field numbers 1 to 13.
 * Json.NET builds instances through that constructor and matches parameters to JSON keys by name.
 * protobuf-net creates them through the private parameterless constructor and then fills the
 * private setters. GetDtoVersion reports a fixed 1.2 for every instance.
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
    public class CheckCreatedAuditLogEvent : ICheckAuditLogEvent
    {
        /// <summary>
        /// Each parameter name must keep matching a JSON property name, because Json.NET pairs them
        /// by name and passes a default value for any parameter it cannot match.
        /// </summary>
        [JsonConstructor]
        public CheckCreatedAuditLogEvent(
            Guid outletId,
            Guid checkId,
            SalesLocationInfoWithName salesLocation,
            Guid saleSourceId,
            Guid? clientId,
            List<CheckItem> items,
            CheckActionTypes actionType,
            Guid? parentCheckId,
            Guid tenantUserId, 
            AuditLogMetadata auditLogMetadata,
            DateTime sourceModified, DateTime timestamp, Incremental incremental)
        {
            OutletId = outletId;
            CheckId = checkId;
            SalesLocation = salesLocation;
            SaleSourceId = saleSourceId;
            ClientId = clientId;
            Items = items;
            ActionType = actionType;
            ParentCheckId = parentCheckId;
            TenantUserId = tenantUserId;
            AuditLogMetadata = auditLogMetadata;
            SourceModified = sourceModified;
            Timestamp = timestamp;
            Incremental = incremental;
        }

        /// <summary>
        /// protobuf-net creates the object through this constructor and then sets the members one
        /// field number at a time.
        /// </summary>
        private CheckCreatedAuditLogEvent()
        {
        }

        /// <summary>
        /// These ProtoMember numbers identify the fields in serialized payloads, so renumbering or
        /// reusing one breaks reading data that was already written.
        /// </summary>
        [ProtoMember(1)] public Guid OutletId { get; private set; }

        [ProtoMember(2)] public Guid CheckId { get; private set; }

        [ProtoMember(3)] public SalesLocationInfoWithName SalesLocation { get; private set; }

        [ProtoMember(4)] public Guid SaleSourceId { get; private set; }

        [ProtoMember(5)] public Guid? ClientId { get; private set; }

        [ProtoMember(6)] public List<CheckItem> Items { get; private set; }
        
        [ProtoMember(7)] public CheckActionTypes ActionType { get; private set; }

        [ProtoMember(8)] public Guid? ParentCheckId { get; private set; }

        [ProtoMember(9)] public Guid TenantUserId { get; private set; }

        [ProtoMember(10)] public AuditLogMetadata AuditLogMetadata { get; private set; }

        /// <summary>
        /// SourceModified and Incremental have public setters, so unlike the other members they can
        /// be changed after construction.
        /// </summary>
        [ProtoMember(11)] public DateTime SourceModified { get; set; }
        
        [ProtoMember(12)] public DateTime Timestamp { get; private set; }

        [ProtoMember(13)] public Incremental Incremental { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 2);
        }
    }
}
