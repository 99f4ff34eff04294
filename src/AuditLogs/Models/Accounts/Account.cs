/*
 * Immutable account snapshot used inside account audit events. Newtonsoft fills every property
 * through the annotated constructor because none has a setter.
 */
using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Accounts
{
    public class Account : IAuditLogDto
    {
        [JsonConstructor]
        public Account(
            Guid id,
            Guid tenantId,
            string name,
            string number,
            string description,
            DateTime? deleted)
        {
            Id = id;
            TenantId = tenantId;
            Name = name;
            Number = number;
            Description = description;
            Deleted = deleted;
        }

        public Guid Id { get; }
        public Guid TenantId { get; }
        public string Name { get; }
        public string Number { get; }
        public string Description { get; }
        /// <summary>
        /// Nullable, so an account without a deletion time serializes with null here.
        /// </summary>
        public DateTime? Deleted { get; }
    }
}
