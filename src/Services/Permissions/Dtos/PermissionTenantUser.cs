/*
 * One user's membership in a single tenant. It carries the user's logins and integration link, the
 * tenant-admin flag, group assignments and outlet ids. It is immutable and built by Newtonsoft
 * through the constructor.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos
{
    public class PermissionTenantUser : IDto
    {
        [JsonConstructor]
        public PermissionTenantUser(
            Guid id,
            Guid tenantId,
            IReadOnlyCollection<PermissionTenantUserAuthentication> authentications,
            Guid? integrationId,
            IntegrationTypes? integrationType,
            bool isTenantAdmin,
            IReadOnlyCollection<PermissionTenantUserPermissionGroup> permissionGroups,
            IReadOnlyCollection<Guid> outletIds
            )
        {
            Id = id;
            TenantId = tenantId;
            Authentications = authentications;
            IntegrationId = integrationId;
            IntegrationType = integrationType;
            // PermissionService grants every requested permission in this TenantId when this is
            // true, without looking at groups.
            IsTenantAdmin = isTenantAdmin;
            PermissionGroups = permissionGroups;
            OutletIds = outletIds;
        }

        public Guid Id { get; }

        public Guid TenantId { get; }

        public IReadOnlyCollection<PermissionTenantUserAuthentication> Authentications { get; }

        public Guid? IntegrationId { get; }

        public IntegrationTypes? IntegrationType { get; }

        public bool IsTenantAdmin { get; }

        /// <summary>
        /// Group assignments: a null OutletId applies tenant-wide, a set one applies only to that
        /// outlet.
        /// </summary>
        public IReadOnlyCollection<PermissionTenantUserPermissionGroup> PermissionGroups { get; }

        /// <summary>
        /// Read when PermissionService picks which tenant user to return for a global admin on an
        /// outlet command.
        /// </summary>
        public IReadOnlyCollection<Guid> OutletIds { get; }
    }
}
