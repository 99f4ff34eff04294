/*
 * Contract for dispatching an inbox event asynchronously, with cancellation through the token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.InboxEvents
{
    public interface IInboxEventDispatcher
    {
        Task DispatchAsync(IInboxEvent inboxEvent, CancellationToken cancellationToken);
    }
}
