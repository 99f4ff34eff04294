using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

/// <summary>
/// The interface for getting the id of the currently signed in user.
/// </summary>
public interface IUserIdProvider
{
    /// <summary>
    /// Gets the provider user id.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The provider user id</returns>
    Task<UserProviderResult> GetProviderUserIdAsync(CancellationToken cancellationToken);
}
