/*
 * Lists the kinds of change a MongoDB change stream event reports, covering document, collection
 * and index operations.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  public enum ChangeStreamOperationType
  {
    Insert,
    Update,
    Replace,
    Delete,
    Invalidate,
    Rename,
    Drop,
    DropDatabase,
    CreateIndexes,
    DropIndexes,
    Modify,
    Create,
    ShardCollection,
    RefineCollectionShardKey,
    ReshardCollection
  }
}
