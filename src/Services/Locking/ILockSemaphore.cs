using System;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Locking;

/// <summary>
/// Wrapped lock semaphore
/// </summary>
public interface ILockSemaphore : IDisposable
{
    /// <summary>
    /// Gets the NumberOfAwaiters
    /// </summary>
    long NumberOfAwaiters { get; }

    /// <summary>
    /// Gets a value indicating whether the semaphore is locked
    /// </summary>
    bool IsLocked { get; }

    /// <summary>
    /// Locks the semaphore waiting indefinitely
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>True or false depending on if it was successful</returns>
    Task<bool> Lock(CancellationToken cancellationToken);

    /// <summary>
    /// Locks the semaphore waiting for 10 seconds
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>True or false depending on if it was successful</returns>
    Task<bool> TryLock(CancellationToken cancellationToken);

    /// <summary>
    /// Releases the lock
    /// </summary>
    void Unlock();
}
