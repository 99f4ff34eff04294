using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;
using Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.HttpContexts;

/// <summary>
/// Provider for a http context object. 
/// </summary>
public interface IHttpContextService : IUserIdProvider
{
    /// <summary>
    /// Gets the http context.
    /// </summary>
    /// <param name="cancellationToken">The cancellation context</param>
    /// <returns>The task with the http result</returns>
    Task<HttpContext?> GetHttpContextAsync(CancellationToken cancellationToken);
}
