/*
 * Declares query access to a MongoDB view of typed DTOs, offering a queryable, first match, async
 * stream, paged list and count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  /// <summary>
  ///   Interface for working with MongoDB Views. Views are Read-Only.
  /// </summary>
  public interface IMongoDBView<T> where T : IDto
  {
    IQueryable<T> AsQueryable(TimeSpan? timeout);
    Task<T> FirstOrDefaultAsync(Expression<Func<T, bool>> filter, CancellationToken cancellationToken);
    /// <summary>
    /// Streams matches as an IAsyncEnumerable instead of gathering them into a list, and its
    /// cancellation token may be omitted.
    /// </summary>
    IAsyncEnumerable<T> WhereAsync(Expression<Func<T, bool>> filter, CancellationToken cancellationToken = default);
    Task<IReadOnlyList<T>> ToListAsync(Expression<Func<T, bool>> filter, int? skip, int? limit, CancellationToken cancellationToken);
    Task<long> CountAsync(Expression<Func<T, bool>> filter, CancellationToken cancellationToken);
  }
}
