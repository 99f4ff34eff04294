namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData.Fortnox;
/// <summary>
/// Token fields stored as plain text; ExpiresIn is kept as the raw integer.
/// </summary>
public class FortnoxAuthToken
{
    public FortnoxAuthToken()
    {

    }

    public FortnoxAuthToken(string accessToken, string refreshToken, string scope, int expiresIn, string tokenType)
    {
        AccessToken = accessToken;
        RefreshToken = refreshToken;
        Scope = scope;
        ExpiresIn = expiresIn;
        TokenType = tokenType;
    }

    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
    public string Scope { get; set; }
    /// <summary>
    /// Stored as given, with no matching issue time, so the absolute expiry cannot be derived here.
    /// </summary>
    public int ExpiresIn { get; set; }
    public string TokenType { get; set; }
}
