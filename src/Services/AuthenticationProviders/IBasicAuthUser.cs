using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

/// <summary>
/// Basic user object to wrap the request in.
/// </summary>
public interface IBasicAuthUser
{
    /// <summary>
    /// Minimal identity of the requesting user: id, display name and username.
    /// </summary>
    Guid Id { get; }

    string Name { get; }

    string UserName { get; }
}
