/*
 * Links a tenant user to an outlet. The outlet id is nullable, so an entry can exist with no
 * outlet set.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.TenantUsers;

public class TenantUserOutlet
{
    public TenantUserOutlet(Guid id,
                            Guid? outletId)
    {
        this.Id = id;
        this.OutletId = outletId;
    }

    public TenantUserOutlet() { }

    public Guid Id { get; set; }

    public Guid? OutletId { get; set; }
}
