/*
 * Describes where a consumer should start reading one partition of a topic: either a named
 * starting point given by an AssignPositionType or an explicit numeric offset, never both.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public class AssignPartition
{
    public AssignPartition(string topic, int partition,
            AssignPositionType assignType)
    {
        // None marks the offset form set by the other constructor, so it is rejected here with an
        // ArgumentException, and Position is left at 0.
        if ( assignType == AssignPositionType.None )
            throw new ArgumentException("Assign partition should not be none");

        Topic = topic;
        Partition = partition;
        AssignType = assignType;
        Position = 0;
    }

    public AssignPartition(string topic, int partition,
            long position)
    {
        Topic = topic;
        Partition = partition;
        AssignType = AssignPositionType.None;
        Position = position;
    }

    public string Topic { get; }

    public int Partition { get; }

    public AssignPositionType AssignType { get; }

    public long Position { get; }

}
