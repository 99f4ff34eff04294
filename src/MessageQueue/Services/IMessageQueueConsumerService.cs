/*
 * Delegate shapes for consumer startup and per-envelope handling, plus the consumer service.
 * ConsumerDelegate receives an envelope together with the consumer context, the consumer, a
 * correlation id provider, the consumer service itself, a thread language service, a Serilog
 * logger and a token; the service returns a bool from Handle and builds the job context for an
 * envelope.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Services;

public delegate Task ConsumeStartDelegate(IMessageQueueConsumerContext messageQueueConsumerContext,
    Serilog.ILogger logger,
    CancellationToken cancellationToken);

public delegate Task ConsumerDelegate(
    IEnvelope envelope,
    IMessageQueueConsumerContext messageQueueConsumerContext,
    Clients.IConsumer consumer,
    Weltetor.Wildcat.Domain.Abstractions.Services.IXCorrelationIdProvider correlationIdProvider,
    IMessageQueueConsumerService messageQueueConsumerService,
    Weltetor.Wildcat.Domain.Abstractions.Services.Threads.IThreadLanguageService threadLanguageService,
    global::Serilog.ILogger logger,
    CancellationToken cancellationToken);

public interface IMessageQueueConsumerService
{
    Task<bool> Handle(IEnvelope envelope, CancellationToken cancellationToken);
    IMessageConsumeJobContext BuildMessageConsumeJobContext(IEnvelope envelope);
}
