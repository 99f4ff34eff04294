using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Locking;

/// <summary>
/// Container for control the disposal of the semaphors
/// </summary>
public interface ILockSemaphorContainer
{
    /// <summary>
    /// Gets or create a semaphore item
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>The semaphore</returns>
    ILockSemaphore GetOrCreate(Guid key);

    /// <summary>
    /// Gets a semaphore item
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>The semaphore if it can be found, otherwise null</returns>
    ILockSemaphore? Get(Guid key);
}
