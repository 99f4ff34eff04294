using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

/// <summary>
/// Contract for authentication providers
/// </summary>
public interface IProviderCustomClaimService
{
    /// <summary>
    /// Adds a tenantuser claim to the user. This allows it to interact with tenant data
    /// </summary>
    /// <param name="uid">The user's uid</param>
    /// <returns>Task</returns>
    Task AddTenantUserClaim(string uid);

    /// <summary>
    /// Adds an admin claim to the user. This allows it to access endpoints for admins only.
    /// </summary>
    /// <param name="uid">The user's uid</param>
    /// <returns>Task</returns>
    Task AddAdminClaim(string uid);

    /// <summary>
    /// Adds a customer claim to the user. This allows it to access endpoints for customers only.
    /// </summary>
    /// <param name="uid">The user's uid</param>
    /// <returns>Task</returns>
    Task AddCustomerClaim(string uid);

    /// <summary>
    /// Removes a customer claim to the user.
    /// </summary>
    /// <param name="uid">The user's uid</param>
    /// <returns>Task</returns>
    Task DeleteCustomerClaim(string uid);
}
