using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

/// <summary>
/// Contract for authentication providers
/// </summary>
public interface IAuthenticationProviderService
{
    /// <summary>
    /// The type of provider
    /// </summary>
    Enums.AuthenticationProviders Provider { get; }

    /// <summary>
    /// Creates a user in the identity provider
    /// </summary>
    /// <param name="name">The user's name</param>
    /// <param name="email">The email of the user</param>
    /// <param name="password">The password for the user to use</param>
    /// <param name="emailVerified">Whether the email has been verified</param>
    /// <returns>The user</returns>
    Task<AuthenticationUser> CreateUserAsync(PersonalName name, EmailAddress email, Password? password, bool? emailVerified = null);

    /// <summary>
    /// Gets a user from the identity provider by its email address.
    /// </summary>
    /// <param name="email">The email of the user</param>
    /// <returns>The user or null</returns>
    Task<AuthenticationUser?> GetUserByEmailAsync(EmailAddress email);

    /// <summary>
    /// Gets a user from the identity provider by its provider user id.
    /// </summary>
    /// <param name="providerUserId">The provider user id of the user</param>
    /// <returns>The user or null</returns>
    Task<AuthenticationUser?> GetUserByProviderUserIdAsync(string providerUserId);

    /// <summary>
    /// Updates a user record in the identity provider.
    /// </summary>
    /// <param name="providerUserId">The provider user id of the user in need of updating</param>
    /// <param name="email">The user's new email</param>
    /// <param name="name">The user's new name</param>
    /// <param name="emailVerified">Whether the email has been verified</param>
    /// <returns>Task</returns>
    Task UpdateUserAsync(string providerUserId, EmailAddress? email, PersonalName? name, bool? emailVerified = null);

    /// <summary>
    /// Updates the password in identity for the given user.
    /// </summary>
    /// <param name="providerUserId">The provider user id of the user in need of updating</param>
    /// <param name="password">The user's new password</param>
    /// <returns>Task</returns>
    Task UpdateUserPasswordAsync(string providerUserId, Password? password);

    /// <summary>
    /// Deletes a user from the identity provider.
    /// </summary>
    /// <param name="providerUserId">The provider user id of the user</param>
    /// <returns>Task</returns>
    Task DeleteUserAsync(string providerUserId);

    /// <summary>
    /// Disables a user from the identity provider.
    /// </summary>
    /// <param name="providerUserId">The provider user id of the user</param>
    /// <param name="disabled">True, if disable and false to remove disable</param>
    /// <returns>Task</returns>
    Task DisableUserAsync(string providerUserId, bool disabled);

    /// <summary>
    /// Decodes a user's access token and returns the decoded token dto.
    /// </summary>
    /// <param name="token">The token string</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The decoded token</returns>
    Task<DecodedToken> DecodeTokenAsync(string token, CancellationToken cancellationToken);

    /// <summary>
    /// Creates a custom token for a given useruid to sign in later. Usuful for people signed in on other devices without 
    /// account.
    /// </summary>
    /// <param name="uuid">The user's provider uuid</param>
    /// <returns>A custom token</returns>
    Task<string> CreateCustomTokenAsync(string uuid);

    /// <summary>
    /// Reverses the database when executing a db build
    /// </summary>
    /// <returns></returns>
    Task Reverse();

    /// <summary>
    /// Creates a password reset link
    /// </summary>
    /// <returns>Password reset link</returns>
    Task<string> PasswordReset(EmailAddress email);

    /// <summary>
    /// Generates the address for verifying the users email
    /// </summary>
    /// <param name="email"></param>
    /// <returns>The link that allows the user to verify their email</returns>
    Task<string> GenerateEmailVerificationLink(EmailAddress email);
}
