/*
 * Aggregate root and entity that carries the Guid of its outlet.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IOutletAggregateRoot : IAggregateRoot, IEntity
{
    Guid OutletId { get; }
}
