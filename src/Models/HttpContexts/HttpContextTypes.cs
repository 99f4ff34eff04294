/*
 * None is 0 and the default; the three authentication kinds follow as 1 to 3.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;

public enum HttpContextTypes
{
    None,
    BearerToken,
    ApiToken,
    BasicAuth
}
