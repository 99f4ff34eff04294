namespace Weltetor.Wildcat.Domain.Abstractions;

/// <summary>
/// Marks the repository of an aggregate root; the caller implements it.
/// </summary>
public interface IRepository<T>
{
}
