/*
 * Records that a check was forwarded, with an AutoForwarded flag plus the check's client, outlet,
 * user, sales location and items. Unlike the other check events shown, every property,
 * SourceModified included, has a private setter. Values therefore stay fixed once Json.NET's
 * constructor call or protobuf-net's member assignment has run. GetDtoVersion reports 1.2.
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
    public class CheckForwardedAuditLogEvent : ICheckAuditLogEvent
    {
        [JsonConstructor]
        public CheckForwardedAuditLogEvent(Guid? clientId,
            Guid checkId,
            Guid outletId,
            Guid tenantUserId,
            SalesLocationInfoWithName salesLocation,
            bool autoForwarded,
            List<CheckItem> items,
            AuditLogMetadata auditLogMetadata,
            DateTime sourceModified, DateTime timestamp, Incremental incremental)
        {
            ClientId = clientId;
            CheckId = checkId;
            OutletId = outletId;
            TenantUserId = tenantUserId;
            SalesLocation = salesLocation;
            AutoForwarded = autoForwarded;
            Items = items;
            AuditLogMetadata = auditLogMetadata;
            SourceModified = sourceModified;
            Timestamp = timestamp;
            Incremental = incremental;
        }

        /// <summary>
        /// protobuf-net creates instances through this constructor and then assigns fields 1 to 11
        /// via the private setters.
        /// </summary>
        private CheckForwardedAuditLogEvent()
        {
        }

        [ProtoMember(1)] public Guid? ClientId { get; private set; }

        [ProtoMember(2)] public Guid CheckId { get; private set; }

        [ProtoMember(3)] public Guid OutletId { get; private set; }

        [ProtoMember(4)] public Guid TenantUserId { get; private set; }

        [ProtoMember(5)] public SalesLocationInfoWithName SalesLocation { get; private set; }

        /// <summary>
        /// false is the type's default value, which protobuf-net does not write by default, so a
        /// missing field reads back as false.
        /// </summary>
        [ProtoMember(6)] public bool AutoForwarded { get; private set; }

        /// <summary>
        /// The constructor stores the caller's list reference, not a copy.
        /// </summary>
        [ProtoMember(7)] public List<CheckItem> Items { get; private set; }
        
        [ProtoMember(8)] public AuditLogMetadata AuditLogMetadata { get; private set; }

        [ProtoMember(9)] public DateTime SourceModified { get; private set; }
        
        [ProtoMember(10)] public DateTime Timestamp { get; private set; }

        [ProtoMember(11)] public Incremental Incremental { get; private set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 2);
        }
        
    }
}
