/*
 * Takes one envelope and returns a bool result.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IEnvelopeDispatcher
{
    Task<bool> DispatchAsync(IEnvelope evenlope, CancellationToken cancellationToken);
}
