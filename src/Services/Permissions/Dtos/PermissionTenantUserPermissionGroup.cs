/*
 * Assigns a group to a tenant user, tenant-wide when OutletId is null, otherwise for one outlet.
 */
using System;
using System.Text.Json.Serialization;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos
{
    public class PermissionTenantUserPermissionGroup : IDto
    {
        /// <summary>
        /// This attribute comes from System.Text.Json, while the other DTOs here use Newtonsoft's.
        /// </summary>
        [JsonConstructor]
        public PermissionTenantUserPermissionGroup(
            Guid id,
            Guid? outletId
            )
        {
            Id = id;
            OutletId = outletId;
        }

        public Guid Id { get; }

        public Guid? OutletId { get; }
    }
}
