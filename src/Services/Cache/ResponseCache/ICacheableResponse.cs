namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ResponseCache;

/// <summary>
/// Marker for a request response kept in the cache database
/// </summary>
public interface ICacheableResponse
{
}
