using Weltetor.Wildcat.Domain.Abstractions.Models;

namespace Weltetor.Wildcat.Domain.Abstractions;

/// <summary>
/// Marks the repository of an aggregate root; the caller implements it.
/// </summary>
public interface IRepository<T> where T : IAggregateRoot
{
}
