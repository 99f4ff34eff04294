namespace Weltetor.Wildcat.Domain.Abstractions.Services.Locking;

/// <summary>
/// The settings associated with a lock
/// </summary>
public interface ILockSettings
{
    /// <summary>
    /// The max number of awaiters a single lock can have on it before it gets released with an exception.
    /// </summary>
    int MaxAwaiters { get; }
}
