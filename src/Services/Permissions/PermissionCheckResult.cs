/*
 * Positional record that carries the user, tenant user and outlet DTOs together as a single
 * permission check result.
 */
using Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

public record PermissionCheckResult(PermissionUser PermissionUser, PermissionTenantUser TenantUser, PermissionOutlet Outlet);
