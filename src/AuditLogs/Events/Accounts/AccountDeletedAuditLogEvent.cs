/*
 * Records the deletion of an account with the same shape as the creation event: account snapshot,
 * audit metadata and source modification time, all fixed at construction.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Accounts;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Accounts
{
    /// <summary>
    /// Only the event type tells deletion apart from creation, since both carry identical data and
    /// both report version 1.0.
    /// </summary>
    public class AccountDeletedAuditLogEvent : IAccountAuditLogEvent
    {
        [JsonConstructor]
        public AccountDeletedAuditLogEvent(
            Account account,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            Account = account;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Account Account { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
