/*
 * Groups topics for subscription by name or for partition assignment, and has Start and two
 * middleware hooks. Each hook gets a delegate that needs arguments the hook is not given, such as
 * a logger and, for envelopes, correlation, service and language providers, so an implementation
 * has to supply them.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Services;

public interface IMessageQueueTopicsService
{
    IEnumerable<IReadOnlyCollection<string>> GetSubscriptionTopics(IReadOnlyCollection<ITopic> topics);
    IEnumerable<IReadOnlyCollection<AssignPartition>> GetAssignmentTopics(IReadOnlyCollection<ITopic> topics);
    Task Start(CancellationToken cancellationToken);

    Task ConsumeStartMiddleware(IMessageQueueConsumerContext messageQueueConsumerContext,
        ConsumeStartDelegate consumeStartDelegate);

    Task ConsumeMiddleware(IEnvelope envelope,
        IMessageQueueConsumerContext messageQueueConsumerContext,
        Clients.IConsumer consumer,
        ConsumerDelegate consumerDelegate,
        CancellationToken cancellationToken);
}
