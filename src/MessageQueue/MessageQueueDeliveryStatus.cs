/*
 * Exception is -1; NotPersisted, PossiblyPersisted and Persisted follow implicitly as 0, 1 and 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public enum MessageQueueDeliveryStatus
{
    Exception = -1,
    NotPersisted,
    PossiblyPersisted,
    Persisted
}
