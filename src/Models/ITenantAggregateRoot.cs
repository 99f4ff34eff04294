/*
 * Aggregate root and entity that carries the Guid of its tenant.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface ITenantAggregateRoot : IAggregateRoot, IEntity
{
    Guid TenantId { get; }
}
