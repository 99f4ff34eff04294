/*
 * Carries the fields of a decoded token behind IDecodedToken: user id, provider, expiry span,
 * sign-in provider and claims. All but SignInProvider have private setters; the claims dictionary
 * is stored as passed and exposed read-only, so later changes the caller makes to it stay visible.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;


namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

public class DecodedToken: IDecodedToken
{
    public DecodedToken(string providerUserId, Enums.AuthenticationProviders provider, TimeSpan expiresIn,
        string signInProvider, Dictionary<string, object> claims)
    {
        this.ProviderUserId = providerUserId;
        this.Provider = provider;
        this.ExpiresIn = expiresIn;
        this.SignInProvider = signInProvider;
        Claims = claims;
    }

    public string ProviderUserId { get; private set; }

    public Enums.AuthenticationProviders Provider { get; private set; }

    public TimeSpan ExpiresIn { get; private set; }
    public IReadOnlyDictionary<string, object> Claims { get; private set; }
    public string SignInProvider { get; set; }
}
