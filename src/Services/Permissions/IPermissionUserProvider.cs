using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

/// <summary>
/// The provider for a permission user
/// </summary>
public interface IPermissionUserProvider
{
    /// <summary>
    /// Gets the permission user by their provider user id
    /// </summary>
    /// <param name="providerUserId">The provider user id (sub claim)</param>
    /// <param name="command">The base command that the caller is requesting</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The permission user (or null if not found)</returns>
    Task<PermissionUser?> GetPermissionUserByIdAsync(string providerUserId, IBasePermission command, CancellationToken cancellationToken);

    /// <summary>
    /// Gets the permission users with a matching pin override
    /// </summary>
    /// <param name="pin">The pin that they are providing</param>
    /// <param name="tenantId">The current tenant id</param>
    /// <param name="outletId">The current outlet id</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>A list of permission users (or null if not found)</returns>
    Task<IReadOnlyCollection<PermissionUser>> GetPermissionUsersByPinAsync(string pin, Guid tenantId, Guid outletId, CancellationToken cancellationToken);
}
