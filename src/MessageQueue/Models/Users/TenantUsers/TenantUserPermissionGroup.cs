/*
 * Assigns a permission group to a tenant user for one outlet. Unlike TenantUserOutlet, the outlet
 * id here is a non-nullable Guid, though Guid.Empty is not rejected.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.TenantUsers;

public class TenantUserPermissionGroup
{
    public TenantUserPermissionGroup(Guid id,
                                     Guid permissionGroupId,
                                     Guid outletId)
    {
        this.Id = id;
        this.PermissionGroupId = permissionGroupId;
        this.OutletId = outletId;
    }

    public TenantUserPermissionGroup() { }

    public Guid Id { get; set; }

    public Guid PermissionGroupId { get; set; }

    public Guid OutletId { get; set; }
}
