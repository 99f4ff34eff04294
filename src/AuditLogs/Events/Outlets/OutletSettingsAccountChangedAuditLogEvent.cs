/*
 * Immutable audit-log record of an outlet's settings account changing, carrying the tenant,
 * outlet, old and new account ids, metadata and source modification time, and reporting a fixed
 * DTO version.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Outlets
{
    public class OutletSettingsAccountChangedAuditLogEvent : IOutletAuditLogEvent
    {
        /// <summary>
        /// Newtonsoft.Json builds the event through this constructor when deserializing, because
        /// the get-only properties have no setters to fill afterwards.
        /// </summary>
        [JsonConstructor]
        public OutletSettingsAccountChangedAuditLogEvent(Guid tenantId, Guid outletId, string type,
                                                            Guid? oldAccountId, Guid? accountId, AuditLogMetadata auditLogMetaData,
                                                            DateTime sourceModified)
        {
            this.TenantId = tenantId;
            this.OutletId = outletId;
            this.Type = type;
            this.OldAccountId = oldAccountId;
            this.AccountId = accountId;
            this.AuditLogMetadata = auditLogMetaData;
            this.SourceModified = sourceModified;
        }

        public Guid TenantId { get; }
        public Guid OutletId { get; }
        public string Type { get; }

        /// <summary>
        /// Both ids are nullable, so a change from no account or to no account can be recorded,
        /// such as OldAccountId null with AccountId set.
        /// </summary>
        public Guid? OldAccountId { get; }
        public Guid? AccountId { get; }

        public AuditLogMetadata AuditLogMetadata { get; }
        public DateTime SourceModified { get; }

        /// <summary>
        /// The version is constant, so every instance reports 1.0 whatever its contents.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
