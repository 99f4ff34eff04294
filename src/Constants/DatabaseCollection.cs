/*
 * Collection name and its time-to-live; TimeToLiveApiToken is Secs24Hours, which is 86400 seconds.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants;

public static class DatabaseCollection
{
    public const string ApiToken = "ApiToken";
    public const long TimeToLiveApiToken = TimeConstants.Secs24Hours;
}
