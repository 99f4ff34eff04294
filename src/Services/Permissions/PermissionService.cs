/*
 * Decides whether the caller may run a command that needs a set of permission ids. The main
 * CheckPermissionAsync overload gets a PermissionUser, either from an earlier result or by
 * resolving a bearer-token user id through the two providers. It then tries the outlet check, then
 * users matched by a PIN override, then the tenant check. The first success returns a
 * PermissionCheckResult holding the user, the matching tenant user and the outlet. For non-admins
 * every requested id must be granted. Every failure path ends in BadRequestException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;
using Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions
{
    public class PermissionService(
        IUserIdProvider userIdProvider,
        IPermissionUserProvider permissionUserProvider) : IPermissionService
    {
        protected readonly IUserIdProvider _userIdProvider = userIdProvider;
        protected readonly IPermissionUserProvider _permissionUserProvider = permissionUserProvider;

        /// <summary>
        /// Starts without a prior result, so the permission user is always loaded.
        /// </summary>
        public Task<PermissionCheckResult> CheckPermissionAsync(IBasePermission command,
            IEnumerable<Guid> permissionIds,
            string errorMessage,
            CancellationToken cancellationToken)
            => CheckPermissionAsync(null, command, permissionIds, errorMessage, cancellationToken);

        /// <summary>
        /// Wraps the single id in a one-element collection.
        /// </summary>
        public Task<PermissionCheckResult> CheckPermissionAsync(IBasePermission command,
            Guid permissionId,
            string errorMessage,
            CancellationToken cancellationToken)
            => CheckPermissionAsync(null, command, [permissionId], errorMessage, cancellationToken);

        /// <summary>
        /// Continues from an earlier result so its PermissionUser is reused instead of loaded
        /// again.
        /// </summary>
        public Task<PermissionCheckResult> CheckPermissionAsync(PermissionCheckResult permissionCheckResult,
            IBasePermission command,
            Guid permissionId,
            string errorMessage,
            CancellationToken cancellationToken)
            => CheckPermissionAsync(permissionCheckResult, command, [permissionId], errorMessage, cancellationToken);

        public virtual async Task<PermissionCheckResult> CheckPermissionAsync(PermissionCheckResult permissionCheckResult,
            IBasePermission basecommand,
            IEnumerable<Guid> permissionIds,
            string errorMessage,
            CancellationToken cancellationToken)
        {
            // A prior result with a null PermissionUser also triggers a load. A null user skips
            // every check and reaches the throw.
            var currentPermissionUser = permissionCheckResult?.PermissionUser ?? await GetPermissionUser(basecommand, cancellationToken);

            if (currentPermissionUser is not null)
            {
                if (basecommand is IOutletPermission outletCommand)
                {
                    // An empty OutletId, or one absent from the user's Outlets, leaves outlet
                    // null. A null outlet only passes for a global admin and also disables the PIN
                    // override below.
                    var outlet = outletCommand.OutletId == Guid.Empty
                        ? null
                        : currentPermissionUser?.Outlets.FirstOrDefault(i => i.Id == outletCommand.OutletId);

                    if (CheckOutletPermission(currentPermissionUser, outlet, permissionIds, out var tenantUser))
                    {
                        return new(currentPermissionUser, tenantUser, outlet);
                    }

                    // After the caller fails, users matching the PIN within the outlet's tenant
                    // and outlet are tried in turn. The first one passing becomes the result's
                    // PermissionUser instead of the caller.
                    if (outletCommand is IPinPermission pinPermission && !string.IsNullOrEmpty(pinPermission.PinOverride) && outlet is not null)
                    {
                        foreach (var permissionUser in await _permissionUserProvider.GetPermissionUsersByPinAsync(pinPermission.PinOverride, outlet.TenantId, outlet.Id, cancellationToken))
                        {
                            if (CheckOutletPermission(permissionUser, outlet, permissionIds, out tenantUser))
                            {
                                return new(permissionUser, tenantUser, outlet);
                            }
                        }
                    }
                }

                // Reached for non-outlet commands or after the outlet and PIN checks failed. A
                // command implementing both interfaces therefore falls back to tenant-wide rights,
                // with a null outlet in the result.
                if (basecommand is ITenantPermission tenantCommand
                    && CheckTenantPermissions(currentPermissionUser, tenantCommand.TenantId, permissionIds, out var permissionTenantUser))
                {
                    return new(currentPermissionUser, permissionTenantUser, null);
                }
            }

            // Also reached by every user, admins included, for commands implementing neither
            // IOutletPermission nor ITenantPermission.
            throw new BadRequestException(PermissionErrorCodes.NoPermissionForAction, errorMessage);
        }

        protected virtual async Task<PermissionUser> GetPermissionUser(IBasePermission basePermission,
            CancellationToken cancellationToken)
        {
            var userProviderResult = await _userIdProvider.GetProviderUserIdAsync(cancellationToken);

            // Only a non-empty id from a bearer token leads to a lookup. Other context types
            // return null, which makes the check throw.
            if (!string.IsNullOrEmpty(userProviderResult.UserId) && userProviderResult.Type == HttpContextTypes.BearerToken)
            {
                return await _permissionUserProvider.GetPermissionUserByIdAsync(userProviderResult.UserId, basePermission, cancellationToken);
            }

            return null;
        }

        protected virtual bool CheckTenantPermissions(PermissionUser permissionUser,
            Guid tenantId,
            IEnumerable<Guid> permissionIds,
            out PermissionTenantUser permissionTenantUser)
        {
            if (permissionUser is null)
            {
                permissionTenantUser = null;
                return false;
            }

            // A global admin always passes. The returned tenant user is the first one that is a
            // tenant admin or in tenantId, else the first tenant user, or null if there are none.
            if (permissionUser.IsAdmin)
            {
                permissionTenantUser = permissionUser.TenantUsers
                    .FirstOrDefault(i => i.IsTenantAdmin || i.TenantId == tenantId)
                    ?? permissionUser.TenantUsers.FirstOrDefault();
                return true;
            }

            // Non-admins cannot pass without a tenant to check against.
            if (tenantId == Guid.Empty)
            {
                permissionTenantUser = null;
                return false;
            }

            // The first tenant user that grants all ids wins. Order in TenantUsers decides which
            // one ends up in the result.
            foreach (var tenantUser in permissionUser.TenantUsers)
            {
                if (CheckTenantUserHasTenantPermissions(permissionUser, tenantUser, permissionIds, tenantId))
                {
                    permissionTenantUser = tenantUser;
                    return true;
                }
            }

            permissionTenantUser = null;
            return false;
        }

        protected virtual bool CheckOutletPermission(PermissionUser permissionUser,
            PermissionOutlet outlet,
            IEnumerable<Guid> permissionIds,
            out PermissionTenantUser permissionTenantUser)
        {
            if (permissionUser is null)
            {
                permissionTenantUser = null;
                return false;
            }

            if (permissionUser.IsAdmin)
            {
                // With a null outlet only IsTenantAdmin can match before the fallback to the first
                // tenant user.
                permissionTenantUser = permissionUser.TenantUsers
                    .FirstOrDefault(i => i.IsTenantAdmin || (outlet is not null && i.OutletIds.Any(j => j == outlet.Id)))
                    ?? permissionUser.TenantUsers.FirstOrDefault();
                return true;
            }

            if (outlet == null)
            {
                permissionTenantUser = null;
                return false;
            }

            foreach (var tenantUser in permissionUser.TenantUsers)
            {
                if (CheckTenantUserHasOutletPermissions(permissionUser, tenantUser, permissionIds, outlet))
                {
                    permissionTenantUser = tenantUser;
                    return true;
                }
            }

            permissionTenantUser = null;
            return false;
        }

        /// <summary>
        /// Every id must be covered. For each id, the user's group definitions containing it are
        /// collected, and the tenant user needs a tenant-wide assignment (no OutletId) to one of
        /// them. An empty id list returns true. Example: ids [A,B], G1 holds A and G2 holds B, with
        /// assignments G1 (no outlet) and G2 (outlet X). A passes, but B fails because G2 is
        /// outlet-scoped, so the result is false.
        /// </summary>
        protected virtual bool CheckTenantUserHasTenantPermissions(PermissionUser permissionUser,
            PermissionTenantUser permissionTenantUser,
            IEnumerable<Guid> permissions,
            Guid tenantId)
        {
            if (permissionTenantUser.TenantId != tenantId)
            {
                return false;
            }

            if (permissionTenantUser.IsTenantAdmin)
            {
                return true;
            }

            foreach (var permissionId in permissions)
            {
                var permissionGroupIds = permissionUser.PermissionGroups.Where(i => i.Permissions.Contains(permissionId)).Select(i => i.Id);

                // An id held by no group at all fails immediately, even if the tenant user has
                // assignments.
                if (!permissionGroupIds.Any() || !permissionTenantUser.PermissionGroups.Any(i => !i.OutletId.HasValue && permissionGroupIds.Contains(i.Id)))
                {
                    return false;
                }
            }

            return true;
        }

        protected virtual bool CheckTenantUserHasOutletPermissions(PermissionUser permissionUser,
            PermissionTenantUser permissionTenantUser,
            IEnumerable<Guid> permissions,
            PermissionOutlet permissionOutlet)
        {
            // The tenant user must belong to the outlet's tenant, so memberships elsewhere never
            // grant outlet rights.
            if (permissionTenantUser.TenantId != permissionOutlet.TenantId)
            {
                return false;
            }

            if (permissionTenantUser.IsTenantAdmin)
            {
                return true;
            }

            foreach (var permissionId in permissions)
            {
                var permissionGroupIds = permissionUser.PermissionGroups.Where(i => i.Permissions.Contains(permissionId)).Select(i => i.Id);

                // Unlike the tenant check, an assignment scoped to this outlet also counts. In the
                // example above checked for outlet X, B passes through G2 and the result is true.
                if (!permissionGroupIds.Any() || !permissionTenantUser.PermissionGroups.Any(i => (!i.OutletId.HasValue || i.OutletId == permissionOutlet.Id) && permissionGroupIds.Contains(i.Id)))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
