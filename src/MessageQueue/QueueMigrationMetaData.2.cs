/*
 * Records one message queue migration run in protobuf form: its name, UTC start time, time taken,
 * a free-form data map and a topic version.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue
{
  [ProtoContract]
  public class QueueMigrationMetaData : IMessageQueueDto
  {
    public QueueMigrationMetaData()
    {
      // Both constructors start Data as an empty dictionary, so callers can add entries without a
      // null check.
      Data = new Dictionary<string, object>(0);
      Version = null;
    }

    public QueueMigrationMetaData(Version topicVersion, DateTime sourceModified)
    {
      Version = topicVersion;
      Data = new Dictionary<string, object>(0);
    }

    [ProtoMember(1)] public string MigrationName { get; set; }

    [ProtoMember(2)] public DateTime StartTimestampUtc { get; set; }

    [ProtoMember(3)] public TimeSpan TimeTaken { get; set; }

    [ProtoMember(4)] public Dictionary<string, object> Data { get; set; }

    [ProtoMember(5)] public Version Version { get; set; }

    public Version GetDtoVersion()
    {
      return new Version(1, 0);
    }
  }
}
