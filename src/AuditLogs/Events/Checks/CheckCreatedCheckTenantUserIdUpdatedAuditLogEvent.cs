/*
 * Records a change of the tenant user tied to a created check, keeping the old and new user ids
 * side by side with the check's client, outlet, sales location and items. Json.NET builds it
 * through the annotated constructor, and protobuf-net through the private parameterless one. Both
 * rely on the property names and on field numbers 1 to 12. GetDtoVersion always reports 1.2.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks
{
    [ProtoContract]
    public class CheckCreatedCheckTenantUserIdUpdatedAuditLogEvent : ICheckAuditLogEvent
    {
        /// <summary>
        /// There is no sourceModified parameter, so this constructor leaves SourceModified at
        /// default(DateTime). Only the public setter gives it a value, or Json.NET, which can fill
        /// writable properties after the constructor has run.
        /// </summary>
        [JsonConstructor]
        public CheckCreatedCheckTenantUserIdUpdatedAuditLogEvent(
            Guid? clientId,
            Guid checkId,
            Guid outletId,
            Guid oldCreatedCheckTenantUserId,
            Guid newCreatedCheckTenantUserId,
            Guid tenantUserId,
            SalesLocationInfoWithName salesLocation,
            List<CheckItem> items,
            AuditLogMetadata auditLogMetadata,
            DateTime timestamp, 
            Incremental incremental)
        {
            ClientId = clientId;
            CheckId = checkId;
            OutletId = outletId;
            OldCreatedCheckTenantUserId = oldCreatedCheckTenantUserId;
            NewCreatedCheckTenantUserId = newCreatedCheckTenantUserId;
            TenantUserId = tenantUserId;
            SalesLocation = salesLocation;
            Items = items;
            AuditLogMetadata = auditLogMetadata;
            Timestamp = timestamp;
            Incremental = incremental;
        }

        private CheckCreatedCheckTenantUserIdUpdatedAuditLogEvent()
        {
        }

        [ProtoMember(1)] public Guid? ClientId { get; private set; }

        [ProtoMember(2)] public Guid CheckId { get; private set; }

        [ProtoMember(3)] public Guid OutletId { get; private set; }

        /// <summary>
        /// Fields 4 and 5 form the before/after pair of user ids. TenantUserId at field 6 is a
        /// separate value that the constructor stores on its own.
        /// </summary>
        [ProtoMember(4)] public Guid OldCreatedCheckTenantUserId { get; private set; }

        [ProtoMember(5)] public Guid NewCreatedCheckTenantUserId { get; private set; }

        [ProtoMember(6)] public Guid TenantUserId { get; private set; }

        [ProtoMember(7)] public SalesLocationInfoWithName SalesLocation { get; private set; }

        [ProtoMember(8)] public List<CheckItem> Items { get; private set; }
        
        [ProtoMember(9)] public AuditLogMetadata AuditLogMetadata { get; private set; }

        [ProtoMember(10)] public DateTime SourceModified { get; set; }
        
        [ProtoMember(11)] public DateTime Timestamp { get; private set; }

        [ProtoMember(12)] public Incremental Incremental { get; private set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 2);
        }
        
    }
}
