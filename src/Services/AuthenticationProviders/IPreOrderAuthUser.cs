/*
 * Read-only contract exposing an email, a PIN and a host flag.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;

public interface IPreOrderAuthUser {
    string Email { get; }
    string Pin { get; }
    bool IsHost { get; }
}
