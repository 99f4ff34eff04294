/*
 * Authentication providers; the default of 0 is Firebase, and None is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum AuthenticationProviders
{
    Firebase = 0,
    None = 1
}
