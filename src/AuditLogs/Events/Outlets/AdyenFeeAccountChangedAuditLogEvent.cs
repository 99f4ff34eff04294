/*
 * Records that an outlet's Adyen fee account was switched. It identifies the tenant and outlet and
 * keeps the previous and new account ids, with ids only rather than Account snapshots, plus audit
 * metadata and source modification time.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Outlets
{
    public class AdyenFeeAccountChangedAuditLogEvent : IOutletAuditLogEvent
    {
        /// <summary>
        /// Newtonsoft rebuilds the event through this constructor when reading stored JSON.
        /// </summary>
        [JsonConstructor]
        public AdyenFeeAccountChangedAuditLogEvent(
            Guid tenantId,
            Guid outletId,
            Guid? oldAccountId,
            Guid? accountId,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            TenantId = tenantId;
            OutletId = outletId;
            OldAccountId = oldAccountId;
            AccountId = accountId;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Guid TenantId { get; }

        public Guid OutletId { get; }

        /// <summary>
        /// Both ids are nullable; null on either side means no account on that side of the change,
        /// such as none set before it.
        /// </summary>
        public Guid? OldAccountId { get; }

        public Guid? AccountId { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
