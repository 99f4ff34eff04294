namespace Weltetor.Wildcat.Domain.Abstractions.Models;

/// <summary>
/// Marks the root entity of an aggregate.
/// </summary>
public interface IAggregateRoot
{
}
