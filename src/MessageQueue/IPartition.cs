/*
 * Partition number with nullable long start and end values.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IPartition
{
    int Number { get; }
    long? Start { get; }
    long? End { get; }
}
