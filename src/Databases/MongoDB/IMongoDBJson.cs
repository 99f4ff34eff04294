/*
 * Declares query-only access to an untyped collection, mirroring the typed read methods with no
 * write methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  public interface IMongoDBJson
  {
    IQueryable<Dictionary<string, object>> AsQueryable(TimeSpan? timeout);
    /// <summary>
    /// Filters are written against the string-keyed dictionary form of a document, while results
    /// come back as JsonNode, so callers never need a DTO type for the collection.
    /// </summary>
    Task<JsonNode> FirstOrDefaultAsync(Expression<Func<Dictionary<string, object>, bool>> filter, CancellationToken cancellationToken);
    IAsyncEnumerable<JsonNode> WhereAsync(Expression<Func<Dictionary<string, object>, bool>> filter, CancellationToken cancellationToken = default);
    Task<IReadOnlyList<JsonNode>> ToListAsync(Expression<Func<Dictionary<string, object>, bool>> filter, int? skip, int? limit, CancellationToken cancellationToken);
    Task<long> CountAsync(Expression<Func<Dictionary<string, object>, bool>> filter, CancellationToken cancellationToken);
  }
}
