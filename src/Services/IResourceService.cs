/*
 * Exposes image and font dictionaries keyed by string.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services;

public interface IResourceService
{
    Dictionary<string, string> Images { get; }
    Dictionary<string, string> Fonts { get; }
}
