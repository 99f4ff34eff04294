/*
 * Disposable admin client that lists topics, optionally with offsets, creates and deletes them,
 * and reads or sets per-topic config values and partition count.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Clients;

public interface IAdmin : IDisposable
{
    Task<IReadOnlyCollection<ITopic>> GetTopics(bool includeOffsets);
    Task CreateTopic(MessageQueueTopicSettings messageQueueTopicSettings);
    Task DeleteTopic(string topicName);
    Task<Dictionary<string, string>> GetTopicConfig(string topic);
    Task SetTopicConfig(string topicName, string config, string value);
    Task SetPartitions(string topicName, int partitions);
}
