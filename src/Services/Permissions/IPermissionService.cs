using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

/// <summary>
/// Checks the current user's permissions for a request. The errorMessage is the message of the
/// exception raised when a check does not pass. An overload takes a single permission id and
/// another takes a set of ids. The overloads that take a PermissionCheckResult build on an earlier
/// check instead of starting fresh, so several checks can be chained within one request. Pass each
/// returned result into the next call so the earlier outcome is carried forward. Each check runs
/// against the given command, which is an IBasePermission. That command may also be a tenant,
/// outlet or pin permission, carrying the tenant id, outlet id or pin override that the check can
/// use.
/// </summary>
public interface IPermissionService
{
    /// <summary>
    /// Checks if the current user passes a permission check
    /// </summary>
    /// <param name="command">The request to check against</param>
    /// <param name="permissionId">The permission to check against</param>
    /// <param name="errorMessage">The exception error message to throw if it is not successful</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task<PermissionCheckResult> CheckPermissionAsync(IBasePermission command, Guid permissionId, string errorMessage, CancellationToken cancellationToken);

    /// <summary>
    /// Checks if the current user passes a permission check
    /// </summary>
    /// <param name="command">The request to check against</param>
    /// <param name="permissionIds">The permissions to check against</param>
    /// <param name="errorMessage">The exception error message to throw if it is not successful</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task<PermissionCheckResult> CheckPermissionAsync(IBasePermission command, IEnumerable<Guid> permissionIds, string errorMessage, CancellationToken cancellationToken);

    /// <summary>
    /// Checks if the current user passes a permission check
    /// </summary>
    /// <param name="permissionCheckResult">The previous result to base it against</param>
    /// <param name="command">The request to check against</param>
    /// <param name="permissionId">The permission to check against</param>
    /// <param name="errorMessage">The exception error message to throw if it is not successful</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task<PermissionCheckResult> CheckPermissionAsync(PermissionCheckResult permissionCheckResult, IBasePermission command, Guid permissionId, string errorMessage, CancellationToken cancellationToken);

    /// <summary>
    /// Checks if the current user passes a permission check
    /// </summary>
    /// <param name="permissionCheckResult">The previous result to base it against</param>
    /// <param name="command">The request to check against</param>
    /// <param name="permissionIds">The permissions to check against</param>
    /// <param name="errorMessage">The exception error message to throw if it is not successful</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task<PermissionCheckResult> CheckPermissionAsync(PermissionCheckResult permissionCheckResult, IBasePermission command, IEnumerable<Guid> permissionIds, string errorMessage, CancellationToken cancellationToken);
}
