/*
 * Enumerates client authentication kinds; None is 0, so it is the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.ClientContexts;

public enum ClientContextTypes
{
    None = 0,
    BearerToken,
    ApiToken,
    BasicAuth
}
