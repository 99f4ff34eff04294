/*
 * Records a fee change scoped to one outlet, with old and new account ids and voucher-tracking
 * values, the fee's name and audit metadata. Json.NET rebuilds it through the annotated
 * constructor, and protobuf-net through the private parameterless constructor and field numbers 1
 * to 10. GetDtoVersion reports 1.0.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Fees
{
    [ProtoContract]    
    public class FeeUpdatedOnOutletAuditLogEvent : IFeeAuditLogEvent
    {
        [JsonConstructor]
        public FeeUpdatedOnOutletAuditLogEvent(Guid feeId, Guid tenantId, Guid outletId,
            Guid? oldAccountId, VoucherTracking oldVoucherTracking,
            Guid? newAccountId, VoucherTracking newVoucherTracking, 
            string name, AuditLogMetadata auditLogMetadata, DateTime sourceModified)
        {
            FeeId = feeId;
            TenantId = tenantId;
            OutletId = outletId;
            OldAccountId = oldAccountId;
            OldVoucherTracking = oldVoucherTracking;
            NewAccountId = newAccountId;
            NewVoucherTracking = newVoucherTracking;
            Name = name;
            AuditLogMetadata = auditLogMetadata;
            SourceModified = sourceModified;
        }

        private FeeUpdatedOnOutletAuditLogEvent() { }

        [ProtoMember(1)] 
        public Guid FeeId { get; private set; }

        [ProtoMember(2)] 
        public Guid TenantId { get; private set; }

        [ProtoMember(3)] 
        public Guid OutletId { get; private set; }

        /// <summary>
        /// A null account id on either side is stored as null and is not written by protobuf-net,
        /// so it reads back as null.
        /// </summary>
        [ProtoMember(4)] 
        public Guid? OldAccountId { get; private set; }

        [ProtoMember(5)] 
        public VoucherTracking OldVoucherTracking { get; private set; }

        [ProtoMember(6)] 
        public Guid? NewAccountId { get; private set; }

        [ProtoMember(7)] 
        public VoucherTracking NewVoucherTracking { get; private set; }

        /// <summary>
        /// Only the current name is kept here, whereas FeeUpdatedAuditLogEvent holds both the old
        /// and the new name.
        /// </summary>
        [ProtoMember(8)] 
        public string Name { get; private set; }

        [ProtoMember(9)] 
        public AuditLogMetadata AuditLogMetadata { get; private set; }

        [ProtoMember(10)] 
        public DateTime SourceModified { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
