using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

/// <summary>
/// A cache list of DTOs. This allow queueing operations.
/// </summary>
/// <typeparam name="T"></typeparam>
public interface ICacheList<T> : IAsyncEnumerable<T> where T : IDto
{
    /// <summary>
    /// Enqueues an item at the end of the list
    /// </summary>
    /// <param name="item">The item to enqueue</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The index at which it was inserted</returns>
    Task<long> EnqueueAsync(T item, CancellationToken cancellationToken = default);

    /// <summary>
    /// Dequeues an item at the start of the list
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The item that it dequeued</returns>
    Task<T> DequeueAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Pushes an item at the start of the list
    /// </summary>
    /// <param name="item">The item to push</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The index at which it was inserted</returns>
    Task<long> PushAsync(T item, CancellationToken cancellationToken = default);

    /// <summary>
    /// Pops an item from the end of the list
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The popped item</returns>
    Task<T> PopAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Adds an item to the end of the list
    /// </summary>
    /// <param name="item">The item to add</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The index at which the item was inserted at.</returns>
    Task<long> AddAsync(IEnumerable<T> item, CancellationToken cancellationToken = default);

    /// <summary>
    /// Sets an item at the index location provided.
    /// </summary>
    /// <param name="dto">The dto to set</param>
    /// <param name="index">The index from which to retrieve the item. </param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>Whether the item was set, true or false</returns>
    public Task<bool> SetAsync(T dto, int index, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets an item from the index provided.
    /// </summary>
    /// <param name="index">The index from which to retrieve the item. </param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The item (null if it cannot be found)</returns>
    public Task<T?> GetAsync(int index, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes an item from the index provided.
    /// </summary>
    /// <param name="index">The index from which to try to delete. </param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The dto deleted (null if it cannot be found)</returns>
    public Task<T?> DeleteAsync(int index, CancellationToken cancellationToken = default);

    /// <summary>
    /// Clears the list of items
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task ClearAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the length of the cached list
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The number of items</returns>
    Task<long> GetLengthAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Reads all the values from the list
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns></returns>
    Task<IReadOnlyList<T>> GetAllAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes all but the first x elements
    /// </summary>
    /// <param name="length">The amount to keep (counting from the start)</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task TrimEndAsync(long length, CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes all but the last x elements
    /// </summary>
    /// <param name="length">The amount to keep</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task TrimStartAsync(long length, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the span of elements between start and end (start and end are ranks like a sequence numbering)
    /// </summary>
    /// <param name="start">The start</param>
    /// <param name="end">The end</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The elements that are in the range</returns>
    Task<IReadOnlyList<T>> GetSpanAsync(long start, long end, CancellationToken cancellationToken = default);
}
