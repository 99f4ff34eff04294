/*
 * Declares a service started with a channel reader of MongoDB change objects, with a Handle method
 * for a single object and a maximum count of consumer tasks.
 */
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  public interface IMongoDBChangeConsumerService
  {
    int MaxConsumerTasks { get; }
    void StartConsumer(ChannelReader<IMongoDBChangeObject> channelReader, CancellationToken cancellationToken);
    Task Handle(IMongoDBChangeObject mongoDBChangeObject, CancellationToken cancellationToken);
  }
}
