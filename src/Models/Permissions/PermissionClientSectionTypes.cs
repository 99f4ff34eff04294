/*
 * Six members, numbered implicitly 0 to 5, with CloudAdmin as the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Permissions;

public enum PermissionClientSectionTypes
{
    CloudAdmin, CloudTenantAdmin, POS, Ordermanager, Express, KDS
}
