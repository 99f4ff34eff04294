/*
 * Base for aggregates bound to an outlet. The public constructors reject an empty outlet Id with
 * ArgumentException after Entity has set Id and Created.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public abstract class OutletAggregateRoot : Entity, IOutletAggregateRoot
{
    public OutletAggregateRoot(Guid outletId)
        : base()
    {
        OutletId = outletId == Guid.Empty ? 
                   throw new ArgumentException(nameof(outletId)) : 
                   outletId;
    }
    
    public OutletAggregateRoot(Guid id, Guid outletId)
        : base(id)
    {
        OutletId = outletId == Guid.Empty ? 
                   throw new ArgumentException(nameof(outletId)) : 
                   outletId;
    }

    /// <summary>
    /// Skips the check and leaves OutletId as Guid.Empty, while the base constructor still assigns
    /// a new Id.
    /// </summary>
    protected OutletAggregateRoot()
    {
    }
    
    public Guid OutletId { get; protected set; }
}
