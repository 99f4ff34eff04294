/*
 * User record built from authentication provider data: identity, email, display name, account
 * flags, timestamps and linked provider records. All values are set once in the constructor and
 * the setters are private, but ProviderInfos holds the caller's own list, so it stays mutable from
 * outside.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

public class AuthenticationUser
{
    public AuthenticationUser(
        string providerUserId,
        EmailAddress email,
        Name displayName,
        bool disabled,
        DateTime? created,
        DateTime? lastSignIn,
        bool emailVerified,
        List<ProviderInfo> providerInfos)
    {
        this.ProviderUserId = providerUserId;
        this.Email = email;
        this.DisplayName = displayName;
        this.Disabled = disabled;
        this.Created = created;
        this.LastSignIn = lastSignIn;
        this.EmailVerified = emailVerified;
        this.ProviderInfos = providerInfos;
    }

    public string ProviderUserId { get; private set; }

    public EmailAddress Email { get; private set; }

    public Name DisplayName { get; private set; }

    public bool Disabled { get; private set; }

    /// <summary>
    /// Created and LastSignIn are nullable, so either may be absent.
    /// </summary>
    public DateTime? Created { get; private set; }

    public DateTime? LastSignIn { get; private set; }

    public bool EmailVerified { get; private set; }

    public List<ProviderInfo> ProviderInfos { get; private set; }
}
