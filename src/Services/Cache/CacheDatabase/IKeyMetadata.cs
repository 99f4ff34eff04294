using System;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

/// <summary>
/// The metadata about a key
/// </summary>
public interface IKeyMetadata
{
    /// <summary>
    /// The name of the key
    /// </summary>
    string Name { get; }

    /// <summary>
    /// The full name of the key, including the prefix.
    /// </summary>
    string FullName { get; }

    /// <summary>
    /// Gets the key metadata type
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The key type</returns>
    Task<CacheKeyTypes> GetTypeAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the key metadata type
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The expiry time of the key</returns>
    Task<DateTime?> GetExpiryTimeAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Updates the slideout time of the metdata.
    /// </summary>
    /// <param name="timeSpan">The timespan to update it to</param>
    /// <param name="cancellationToken">The cancellation token</param>
    Task SetExpireTimeAsync(TimeSpan? timeSpan, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the actual key from the metadata
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    Task DeleteAsync(CancellationToken cancellationToken = default);
}
