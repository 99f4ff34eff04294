/*
 * Records a tenant-wide fee update as old/new pairs for name, tax-inclusive amount and sort
 * position, plus the tax ids added and removed and a set of outlet ids. Json.NET uses the
 * annotated constructor, and protobuf-net the private parameterless one with field numbers 1 to
 * 13. Unlike the check events, it has no Timestamp or Incremental, and GetDtoVersion reports 1.0.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Fees
{
    [ProtoContract]    
    public class FeeUpdatedAuditLogEvent : IFeeAuditLogEvent
    {
        /// <summary>
        /// The new name arrives as the parameter name and maps to Name, not to a NewName property,
        /// so its JSON key is "name" while the old value uses "oldName".
        /// </summary>
        [JsonConstructor]
        public FeeUpdatedAuditLogEvent(Guid feeId, Guid tenantId,
            string oldName, Money oldAmountInclTax, SortPosition? oldPosition,
            string name, Money newAmountInclTax, SortPosition? newPosition,
            ICollection<Guid> addedTaxIds, ICollection<Guid> removedTaxIds,
            IReadOnlyCollection<Guid> outletIds,
            AuditLogMetadata auditLogMetadata, DateTime sourceModified)
        {
            FeeId = feeId;
            TenantId = tenantId;
            OldName = oldName;
            OldAmountInclTax = oldAmountInclTax;
            OldPosition = oldPosition;
            Name = name;
            NewAmountInclTax = newAmountInclTax;
            NewPosition = newPosition;
            AddedTaxIds = addedTaxIds;
            RemovedTaxIds = removedTaxIds;
            OutletIds = outletIds;
            AuditLogMetadata = auditLogMetadata;
            SourceModified = sourceModified;
        }

        private FeeUpdatedAuditLogEvent() { }

        [ProtoMember(1)] 
        public Guid FeeId { get; private set; }

        [ProtoMember(2)] 
        public Guid TenantId { get; private set; }

        [ProtoMember(3)] 
        public string OldName { get; private set; }

        [ProtoMember(4)] 
        public Money OldAmountInclTax { get; private set; }

        [ProtoMember(5)] 
        public SortPosition? OldPosition { get; private set; } 

        [ProtoMember(6)] 
        public string Name { get; private set; }

        [ProtoMember(7)] 
        public Money NewAmountInclTax { get; private set; }

        [ProtoMember(8)] 
        public SortPosition? NewPosition { get; private set; } 

        /// <summary>
        /// The collection properties keep whatever instances the caller passed. AddedTaxIds and
        /// RemovedTaxIds are separate collections, and this class does not stop an id from
        /// appearing in both.
        /// </summary>
        [ProtoMember(9)] 
        public ICollection<Guid> AddedTaxIds { get; private set; }

        [ProtoMember(10)] 
        public ICollection<Guid> RemovedTaxIds { get; private set; }

        [ProtoMember(11)] 
        public IReadOnlyCollection<Guid> OutletIds { get; private set; }

        [ProtoMember(12)] 
        public AuditLogMetadata AuditLogMetadata { get; private set; }

        /// <summary>
        /// SourceModified is the only member with a public setter.
        /// </summary>
        [ProtoMember(13)] 
        public DateTime SourceModified { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
