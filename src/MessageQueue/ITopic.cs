/*
 * Topic name with its read-only partition collection.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface ITopic
{
    string Name { get; }
    IReadOnlyCollection<IPartition> Partitions { get; }
}
