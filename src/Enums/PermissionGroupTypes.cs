/*
 * Permission group scope: OutletUser is 0 and the default, TenantUser is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PermissionGroupTypes
{
    OutletUser = 0,
    TenantUser = 1
}
