/*
 * The identity-level user whose rights PermissionService evaluates. It bundles the tenant
 * memberships, the known outlets and the group definitions that memberships point to by id.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos
{
    public class PermissionUser : IDto
    {
        [JsonConstructor]
        public PermissionUser(
            Guid identityUserId,
            IReadOnlyCollection<PermissionUserAuthentication> authentications,
            PersonalName name,
            string email,
            bool isAdmin,
            IReadOnlyCollection<PermissionTenantUser> tenantUsers,
            IReadOnlyCollection<PermissionOutlet> outlets,
            IReadOnlyCollection<PermissionGroup> permissionGroups
            )
        {
            IdentityUserId = identityUserId;
            Authentications = authentications;
            Name = name;
            Email = email;
            // When true, every outlet and tenant check passes regardless of groups or tenant.
            IsAdmin = isAdmin;
            TenantUsers = tenantUsers;
            Outlets = outlets;
            PermissionGroups = permissionGroups;
        }

        public Guid IdentityUserId { get; }

        public IReadOnlyCollection<PermissionUserAuthentication> Authentications { get; }

        public PersonalName Name { get; }

        public string Email { get; }

        public bool IsAdmin { get; }

        public IReadOnlyCollection<PermissionTenantUser> TenantUsers { get; }

        /// <summary>
        /// The only source for resolving a command's OutletId, so an outlet missing here counts as
        /// no outlet.
        /// </summary>
        public IReadOnlyCollection<PermissionOutlet> Outlets { get; }

        /// <summary>
        /// Definitions looked up by permission id; TenantUsers reference them through their
        /// assignment Ids.
        /// </summary>
        public IReadOnlyCollection<PermissionGroup> PermissionGroups { get; }
    }
}
