/*
 * Describes one link between a user and an external authentication provider: the link's own id, an
 * AuthenticationProviders value and the user's id at that provider, kept as a string.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.IdentityUsers;

public class IdentityUserAuthentication
{
    /// <summary>
    /// Stores the values as given, so a null or empty providerUserId is accepted.
    /// </summary>
    public IdentityUserAuthentication(Guid id,
                                      AuthenticationProviders provider,
                                      string providerUserId)
    {
        this.Id = id;
        this.Provider = provider;
        this.ProviderUserId = providerUserId;
    }

    public IdentityUserAuthentication() { }

    public Guid Id { get; set; }

    public AuthenticationProviders Provider { get; set; }

    public string ProviderUserId { get; set; }
}
