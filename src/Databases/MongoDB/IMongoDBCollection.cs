using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  /// <summary>
  /// Writable, typed access to one collection whose records carry stored metadata alongside the
  /// entity.
  /// </summary>
  public interface IMongoDBCollection<T> where T : IPersistentDto
  {
    /// <summary>
    /// A null timeout leaves the query without an explicit time limit.
    /// </summary>
    IQueryable<T> AsQueryable(TimeSpan? timeout);
    IDtoMetadata GetDtoMetadata(IPersistentDto entity);
    Task<T> FirstOrDefaultAsync(Expression<Func<T, bool>> filter, CancellationToken cancellationToken);
    IAsyncEnumerable<T> WhereAsync(Expression<Func<T, bool>> filter, CancellationToken cancellationToken = default);
    /// <summary>
    /// Null skip or limit applies no offset or cap; skip 20 with limit 10 returns the third page of
    /// ten.
    /// </summary>
    Task<IReadOnlyList<T>> ToListAsync(Expression<Func<T, bool>> filter, int? skip, int? limit, CancellationToken cancellationToken);
    Task<long> CountAsync(Expression<Func<T, bool>> filter, CancellationToken cancellationToken);
    Task InsertAsync(T data, CancellationToken cancellationToken);
    Task InsertAsync(IEnumerable<T> data, CancellationToken cancellationToken);
    /// <summary>
    /// Replaces the named metadata property with the given JSON for every matching record; the
    /// result is the number of records changed.
    /// </summary>
    Task<long> UpdateMetadataAsync(Expression<Func<T, bool>> filter, string property, JsonNode metadata, CancellationToken cancellationToken);
    /// <summary>
    /// Sets a single tag key to the value on every matching record, leaving other tags in place.
    /// </summary>
    Task<long> SetMetadataTagAsync(Expression<Func<T, bool>> filter, string key, string value, CancellationToken cancellationToken);
    Task<long> SetPropertyAsync<TField>(Expression<Func<T, bool>> filter, Expression<Func<T, TField>> field, TField newValue, CancellationToken cancellationToken);
    /// <summary>
    /// String-named overload for properties that the field expression cannot reach.
    /// </summary>
    Task<long> SetPropertyAsync<TField>(Expression<Func<T, bool>> filter, string propertyName, TField newValue, CancellationToken cancellationToken);
    Task<long> RemovePropertyAsync(Expression<Func<T, bool>> filter, string propertyName, CancellationToken cancellationToken);
    Task<long> DeleteAsync(Expression<Func<T, bool>> filter, CancellationToken cancellationToken);

    /// <summary>
    ///   Only updates the metadata: Version, Modified (Created is not updated)
    /// </summary>
    Task<long> UpdateAsync(T data, CancellationToken cancellationToken);

    /// <summary>
    ///   Only updates the metadata: Version, Modified (Created is not updated)
    /// </summary>
    Task<long> UpdateAsync(IEnumerable<T> data, CancellationToken cancellationToken);

    /// <summary>
    ///   Updates the complete entity: Data, Version, CacheVersion (Created, Modified is not updated)
    /// </summary>
    Task<long> SynchronizeAsync(T data, CancellationToken cancellationToken);

    /// <summary>
    ///   Updates the complete entity (not metadata) list: Data, Version, CacheVersion (Created, Modified is not updated)
    /// </summary>
    Task<long> SynchronizeAsync(IEnumerable<T> data, CancellationToken cancellationToken);
  }
}
