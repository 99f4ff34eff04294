/*
 * Declares MongoDB settings: connection string, bounded channel capacity and collections to watch.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  public interface IMongoDBSettings
  {
    string ConnectionString { get; }
    int BoundedChannelMaxCapacity { get; }
    IEnumerable<string> GetWatchCollections();
  }
}
