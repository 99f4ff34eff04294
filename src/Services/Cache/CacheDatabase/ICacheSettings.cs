using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

/// <summary>
/// The settings for a json serializer
/// </summary>
public interface ICacheSettings
{
    /// <summary>
    /// The settings for a serializer.
    /// </summary>
    JsonSerializerSettings CacheSerializerSettings { get; }
}
