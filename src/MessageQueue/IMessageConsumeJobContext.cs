/*
 * Message-consume job context combining job and throttling info with the payload and an envelope
 * obtained for a given topic prefix.
 */
using Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface
    IMessageConsumeJobContext : IBackgroundJobInfo, IThrottledBackgroundJobInfo
{
    MessagePayload Payload { get; }
    IEnvelope GetEnvelope(string topicPrefix);
}
