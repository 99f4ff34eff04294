/*
 * Declares a disposable MongoDB connection that hands out typed collections, untyped JSON
 * collections and read-only typed views, plus a SaveChangesAsync call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  /// <summary>
  ///   Interface for interacting with a MongoDB instance.
  /// </summary>
  public interface IMongoDBConnection : IDisposable
  {
    Task<IMongoDBCollection<T>> GetCollectionAsync<T>(CancellationToken cancellationToken) where T : IPersistentDto;
    /// <summary>
    /// Takes a collection name rather than a DTO type, for collections read as raw JSON.
    /// </summary>
    Task<IMongoDBJson> GetJsonAsync(string collectionName, CancellationToken cancellationToken);
    Task<IMongoDBView<T>> GetViewAsync<T>(CancellationToken cancellationToken) where T : IDto;
    Task SaveChangesAsync(CancellationToken cancellationToken);
  }
}
