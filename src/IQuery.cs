namespace Weltetor.Wildcat.Domain.Abstractions;

/// <summary>
/// Marks a read-only query service; the caller implements it.
/// </summary>
public interface IQuery
{
}
