/*
 * Mutable settings for a topic: name, partition count, optional size and time retention limits, a
 * version and a nested collection of further topic settings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public class MessageQueueTopicSettings
{
    public string Name { get; set; }

    public int Partitions { get; set; }

    public long? RetationBytes { get; set; }

    public TimeSpan? RetentionTime { get; set; }

    public Version TopicVersion { get; set; }

    public ICollection<MessageQueueTopicSettings> TopicSettings { get; set; }

    /// <summary>
    /// Copies the settings under a new name. TopicVersion must be non-null since it is cloned, and
    /// nested TopicSettings are dropped rather than copied.
    /// </summary>
    public MessageQueueTopicSettings CopyWithName(string newName)
    {
        return new MessageQueueTopicSettings
        {
            Name = newName,
            Partitions = Partitions,
            RetationBytes = RetationBytes,
            RetentionTime = RetentionTime,
            TopicVersion = TopicVersion.Clone() as Version,
            TopicSettings = null
        };
    }
}
