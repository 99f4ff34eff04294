/*
 * Records an account update by keeping the account before the change and the account after it. It
 * also holds audit metadata and the source modification time, all read-only once built.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Accounts;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Accounts
{
    public class AccountUpdatedAuditLogEvent : IAccountAuditLogEvent
    {
        [JsonConstructor]
        public AccountUpdatedAuditLogEvent(
            Account oldAccount,
            Account account,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            OldAccount = oldAccount;
            Account = account;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        /// <summary>
        /// State before the update; Account, which IAccountAuditLogEvent exposes, holds the state
        /// after it, so the pair shows what changed.
        /// </summary>
        public Account OldAccount { get; }

        public Account Account { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
