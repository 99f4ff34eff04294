namespace Weltetor.Wildcat.Domain.Abstractions;

/// <summary>
/// Marks a read-only repository of archived items; the caller implements it.
/// </summary>
public interface IArchiveRepository<T>
{
}
