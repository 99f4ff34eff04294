/*
 * Records a discount change on a check as before/after pairs for the discount value, the discount
 * id and the amount. The pairs come with the check's client, user, sales location and items.
 * Json.NET rebuilds it through the annotated constructor, and protobuf-net through the private
 * parameterless constructor and field numbers 1 to 16. GetDtoVersion returns a fixed 1.2.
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
    public class CheckDiscountedAuditLogEvent : ICheckAuditLogEvent
    {
        /// <summary>
        /// The before and after arguments are stored exactly as given. Nothing checks that they
        /// differ, or that a discount value and its id are both set or both null.
        /// </summary>
        [JsonConstructor]
        public CheckDiscountedAuditLogEvent(
            Guid checkId,
            Guid outletId,
            DiscountValue? discountValueBefore,
            DiscountValue? discountValueAfter,
            Guid? discountIdBefore,
            Guid? discountIdAfter,
            Money amountBefore,
            Money amountAfter,
            Guid? clientId,
            Guid tenantUserId,
            SalesLocationInfoWithName salesLocation,
            List<CheckItem> items,
            AuditLogMetadata auditLogMetadata,
            DateTime sourceModified, 
            DateTime timestamp,
            Incremental incremental)
        {
            CheckId = checkId;
            OutletId = outletId;
            DiscountValueBefore = discountValueBefore;
            DiscountValueAfter = discountValueAfter;
            DiscountIdBefore = discountIdBefore;
            DiscountIdAfter = discountIdAfter;
            AmountBefore = amountBefore;
            AmountAfter = amountAfter;
            ClientId = clientId;
            TenantUserId = tenantUserId;
            SalesLocation = salesLocation;
            Items = items;
            AuditLogMetadata = auditLogMetadata;
            SourceModified = sourceModified;
            Timestamp = timestamp;
            Incremental = incremental;
        }

        private CheckDiscountedAuditLogEvent()
        {
        }

        [ProtoMember(1)] public Guid CheckId { get; private set; }

        [ProtoMember(2)] public Guid OutletId { get; private set; }

        /// <summary>
        /// Either side may be null when there is no discount value. protobuf-net does not write a
        /// null member, so an absent field reads back as null.
        /// </summary>
        [ProtoMember(3)] public DiscountValue? DiscountValueBefore { get; private set; }

        [ProtoMember(4)] public DiscountValue? DiscountValueAfter { get; private set; }

        [ProtoMember(5)] public Guid? DiscountIdBefore { get; private set; }

        [ProtoMember(6)] public Guid? DiscountIdAfter { get; private set; }

        /// <summary>
        /// AmountBefore and AmountAfter are independent values, and nothing in this class derives
        /// one from the other or from the discount fields.
        /// </summary>
        [ProtoMember(7)] public Money AmountBefore { get; private set; }

        [ProtoMember(8)] public Money AmountAfter { get; private set; }

        [ProtoMember(9)] public Guid? ClientId { get; private set; }

        [ProtoMember(10)] public Guid TenantUserId { get; private set; }

        [ProtoMember(11)] public SalesLocationInfoWithName SalesLocation { get; private set; }

        /// <summary>
        /// Items keeps the caller's list reference rather than a copy.
        /// </summary>
        [ProtoMember(12)] public List<CheckItem> Items { get; private set; }
        
        [ProtoMember(13)] public AuditLogMetadata AuditLogMetadata { get; private set; }

        /// <summary>
        /// SourceModified is the only member with a public setter, so it alone can be reassigned
        /// after the event is built.
        /// </summary>
        [ProtoMember(14)] public DateTime SourceModified { get; set; }
        
        [ProtoMember(15)] public DateTime Timestamp { get; private set; }

        [ProtoMember(16)] public Incremental Incremental { get; private set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 2);
        }
        
    }
}
