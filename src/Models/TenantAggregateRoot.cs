/*
 * Base for aggregates owned by a tenant. Both public constructors route the tenant Id through
 * SetTenantId, which throws ArgumentException on Guid.Empty.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public abstract class TenantAggregateRoot : Entity, ITenantAggregateRoot
{
    public TenantAggregateRoot(Guid tenantId)
        : base()
    {
        SetTenantId(tenantId);
    }
    
    public TenantAggregateRoot(Guid id, Guid tenantId)
        : base(id)
    {
        SetTenantId(tenantId);
    }
    
    /// <summary>
    /// Skips the check, so TenantId stays Guid.Empty.
    /// </summary>
    protected TenantAggregateRoot()
    {
    }

    public Guid TenantId { get; protected set; }

    private void SetTenantId(Guid tenantId)
    {
        if (tenantId == Guid.Empty)
        {
            throw new ArgumentException(nameof(tenantId));
        }
        
        TenantId = tenantId;
    }
}
