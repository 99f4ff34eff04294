/*
 * An outlet and its owning tenant, used to match a tenant user by TenantId before outlet checks
 * run.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos
{
    public class PermissionOutlet : IDto
    {
        [JsonConstructor]
        public PermissionOutlet(
            Guid id,
            Guid tenantId
            )
        {
            Id = id;
            TenantId = tenantId;
        }

        public Guid Id { get; }

        public Guid TenantId { get; }
    }
}
