using Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;

namespace Weltetor.Wildcat.Domain.Abstractions.Dtos
{
  /// <summary>
  ///   Dto is a Dtoable and Syncable especially as it relates to databases backups and restores wherein, they would be a sync operation.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public interface IDtoableSyncable<T> : IDtoable<T> where T : IPersistentDto
  {
    /// <summary>
    /// Decides per change type whether this object takes part in a sync such as a backup or
    /// restore.
    /// </summary>
    bool GetShouldBeSynced(ChangeType changeType);
  }
}
