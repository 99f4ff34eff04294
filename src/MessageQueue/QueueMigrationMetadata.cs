/*
 * Protobuf DTO that records one queue migration run: its name, start time in UTC, how long it
 * took, free-form data and the topic version it belongs to.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

[ProtoContract]
public class QueueMigrationMetadata: IMessageQueueDto
{
    public QueueMigrationMetadata()
    {
        // Both constructors start Data as an empty dictionary, so callers can add entries without
        // a null check; Version stays null unless one is given.
        Data = new Dictionary<string, object>(0);
        Version = null;
    }

    public QueueMigrationMetadata(Version topicVersion)
    {
        Version = topicVersion;
        Data = new Dictionary<string, object>(0);
    }

    [ProtoMember(1)]
    public string MigrationName { get; set; }

    [ProtoMember(2)]
    public DateTime StartTimestampUtc { get; set; }

    [ProtoMember(3)]
    public TimeSpan TimeTaken { get; set; }

    [ProtoMember(4)]
    public Dictionary<string, object> Data { get; set; }

    [ProtoMember(5)]
    public Version Version { get; set; } = null;

    public Version GetDtoVersion() => new(1, 0);
}
