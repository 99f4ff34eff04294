namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks;

/// <summary>
/// Marks the metadata that a check carries as JSON.
/// </summary>
public interface ICheckMetaData
{
}
