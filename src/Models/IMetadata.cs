/*
 * Metadata object that names its own type as a string.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IMetadata
{
    string GetMetadataType();
}
