/*
 * A permission group: a named set of permission ids within one tenant. PermissionService finds the
 * groups whose Permissions contain a requested id, then looks for those group ids among a tenant
 * user's assignments. All values are set once through the constructor, which is also what
 * Newtonsoft uses to deserialize it.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos
{
    public class PermissionGroup : IDto
    {
        [JsonConstructor]
        public PermissionGroup(
            Guid id,
            string name,
            IReadOnlyCollection<Guid> permissions,
            Guid tenantId,
            PermissionGroupTypes type
            )
        {
            Id = id;
            Name = name;
            Permissions = permissions;
            TenantId = tenantId;
            Type = type;
        }

        public Guid Id { get; }

        public string Name { get; }

        /// <summary>
        /// Searched with Contains for each requested permission id during a check.
        /// </summary>
        public IReadOnlyCollection<Guid> Permissions { get; }

        public Guid TenantId { get; }

        public PermissionGroupTypes Type { get; }
    }
}
