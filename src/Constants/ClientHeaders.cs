/*
 * Header name constants as lowercase literals; ExcludeLogs here differs in case from
 * LogProperties.ExcludeLogs.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants;

public static class ClientHeaders
{
    public const string ExcludeLogs = "excludelogs";
    public const string PreOrderToken = "preorder-token";
}
