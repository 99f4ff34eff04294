/*
 * Creates new consumers, producers and admin clients, plus a separate getter for a pooled
 * producer.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Clients;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageQueueFactory
{
    IConsumer CreateNewConsumer();
    IProducer CreateNewProducer();
    IAdmin CreateNewAdmin();
    IProducer GetPooledProducer();
}
