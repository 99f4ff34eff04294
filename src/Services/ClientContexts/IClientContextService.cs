/*
 * Declares one asynchronous operation that produces a ClientContext, honoring a caller-supplied
 * cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Models.ClientContexts;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.ClientContexts;

public interface IClientContextService
{
    Task<ClientContext> GetClientContextAsync(CancellationToken cancellationToken);
}
