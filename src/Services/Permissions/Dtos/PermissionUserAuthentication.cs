/*
 * DTO naming a user by authentication provider and provider user id; Newtonsoft.Json uses the
 * marked constructor to fill the get-only properties when deserializing.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos;

public class PermissionUserAuthentication : IDto
{
    [JsonConstructor]
    public PermissionUserAuthentication(Enums.AuthenticationProviders provider, string providerUserId)
    {
        this.Provider = provider;
        this.ProviderUserId = providerUserId;
    }

    public Enums.AuthenticationProviders Provider { get; }
    public string ProviderUserId { get; }
}
