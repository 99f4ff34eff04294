namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

/// <summary>
/// The interface for the cache strings.
/// </summary>
public interface ICacheString : ICacheObject
{
    /// <summary>
    /// The value of the string
    /// </summary>
    string? Value { get; set; }

    /// <summary>
    /// Adds text to the end of Value rather than replacing it.
    /// </summary>
    void Append(string text);
}
