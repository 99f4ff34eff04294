using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Locking;

/// <summary>
/// Lock class where dispose releases lock
/// </summary>
public interface ILock : IAsyncDisposable, IDisposable
{
    /// <summary>
    /// Boolean to track if lock was successful
    /// </summary>
    bool Successful { get; }

    /// <summary>
    /// The id of the lock
    /// </summary>
    Guid LockId { get; }

    /// <summary>
    /// The reason the lock was made
    /// </summary>
    string? Reason { get; } 
}
