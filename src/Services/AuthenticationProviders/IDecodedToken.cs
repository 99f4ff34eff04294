using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

/// <summary>
/// The decoded token from the identity provider.
/// </summary>
public interface IDecodedToken
{
    /// <summary>
    /// The claims from the token.
    /// </summary>
    IReadOnlyDictionary<string, object> Claims { get; }

    /// <summary>
    /// The length of time in which the token expires.
    /// </summary>
    TimeSpan ExpiresIn { get; }

    /// <summary>
    /// The authentication provider that the token is from.
    /// </summary>
    Enums.AuthenticationProviders Provider { get; }

    /// <summary>
    /// The unique id of the token.
    /// </summary>
    string ProviderUserId { get; }

    /// <summary>
    /// The sign in provider of the token.
    /// </summary>
    string SignInProvider { get; }
}
