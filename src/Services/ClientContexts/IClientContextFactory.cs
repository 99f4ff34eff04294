using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.ClientContexts;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.ClientContexts;

/// <summary>
/// The contract for creating client contexts
/// </summary>
public interface IClientContextFactory
{
    /// <summary>
    /// Creates the client context from the user claims.
    /// </summary>
    /// <returns>A client context instance</returns>
    Task<IClientContext> CreateAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Creates the client context from the user claims.
    /// </summary>
    /// <param name="clientContext">The client context</param>
    /// <returns>A client context instance</returns>
    IClientContext Create(IClientContext clientContext);
}
