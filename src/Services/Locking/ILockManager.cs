using System;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Locking;

/// <summary>
/// Service for creating a lock.
/// </summary>
public interface ILockManager : IAsyncDisposable, IDisposable
{
    /// <summary>
    /// Locks the object. Blocks until the lock is free or until something else triggers the lock to abort.
    /// </summary>
    /// <param name="key">The lock key to lock.</param>
    /// <returns>Returns an ILock, that when disposed, will release the lock.</returns>
    Task<ILock> LockAsync(Guid key, CancellationToken cancellationToken);

    /// <summary>
    /// Locks the object with a group. Blocks until the lock is free or until something else triggers the lock to abort.
    /// </summary>
    /// <param name="key">The lock key to lock.</param>
    /// <param name="group">The group to lock by</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>Returns an ILock, that when disposed, will release the lock.</returns>
    Task<ILock> LockAsync(Guid key, string group, CancellationToken cancellationToken);


    /// <summary>
    /// Attempts a lock on the object. If the lock is free, returns an ILock that when disposed will release the lock. If the lock is already locked, it will return a null.
    /// </summary>
    /// <param name="key">The lock key to lock.</param>
    /// <param name="timeout">The timespan it will attempt to retry until giving up.</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>Returns a ILock if it was successful, otherwise returns null.</returns>
    Task<ILock> TryLockWithTimeoutAsync(Guid key, TimeSpan timeout, CancellationToken cancellationToken);

    /// <summary>
    /// Attempts a lock on the object. If the lock is free, returns an ILock that when disposed will release the lock. If the lock is already locked, it will return a null.
    /// </summary>
    /// <param name="key">The lock key to lock.</param>
    /// <returns>Returns a ILock if it was successful, otherwise returns null.</returns>
    Task<ILock> TryLockAsync(Guid key, CancellationToken cancellationToken);

    /// <summary>
    /// Attempts a lock on the object. If the lock is free, returns an ILock that when disposed will release the lock. If the lock is already locked, it will return a null.
    /// </summary>
    /// <param name="key">The lock key to lock.</param>
    /// <param name="group">The group to lock by</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>Returns a ILock if it was successful, otherwise returns null.</returns>
    Task<ILock> TryLockAsync(Guid key, string group, CancellationToken cancellationToken);

    /// <summary>
    /// Checks if the lock is locked
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>(BOOL,STRING) where string is the reason for the lock</returns>
    Task<(bool IsLocked, string? Reason)> CheckIsLockedAsync(Guid key, CancellationToken cancellationToken);

    /// <summary>
    /// Checks if the lock is locked, with a group
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="group">The group.</param>
    /// <returns>Returns whether the lock is locked.</returns>
    Task<(bool IsLocked, string? Reason)> CheckIsLockedAsync(Guid key, string group, CancellationToken cancellationToken);

    /// <summary>
    /// Checks for a lock on the current context. If it is waiting on itself, then it breaks.
    /// </summary>
    /// <param name="key">The lock</param>
    /// <param name="timeout">The lock</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>Returns a ILock if it was successful, otherwise returns null.</returns>
    Task<bool> LockOnContextAsync(Guid key, TimeSpan timeout, CancellationToken cancellationToken);
    
    /// <summary>
    /// Registers a lock name to a guid (for logging)
    /// </summary>
    /// <param name="lockId">The lock id</param>
    /// <param name="name">Registers a lock name to a guid (for logging)</param>
    /// <param name="reason">The reason for the lock</param>
    void RegisterLockName(Guid lockId, string name, string? reason);

    /// <summary>
    /// Registers a lock name to a guid (for logging)
    /// </summary>
    /// <param name="lockId">The lock id</param>
    /// <param name="name">Registers a lock name to a guid (for logging)</param>
    [Obsolete("Use RegisterLockName(name, reason)")]
    void RegisterLockName(Guid lockId, string name);

    /// <summary>
    /// Checks if the lock is locked
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns></returns>
    [Obsolete("Task<(bool IsLocked, string Reason)> CheckIsLockedAsync(Guid key, CancellationToken cancellationToken)")]
    Task<bool> CheckIsLockedAsync(Guid key);

    /// <summary>
    /// Checks if the lock is locked, with a group
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="group">The group.</param>
    [Obsolete("Use Task<(bool IsLocked, string Reason)> CheckIsLockedAsync(Guid key, string group, CancellationToken cancellationToken)")]
    Task<bool> CheckIsLockedAsync(Guid key, string group);
}
