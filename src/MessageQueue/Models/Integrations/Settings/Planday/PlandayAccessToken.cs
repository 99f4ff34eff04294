/*
 * Plain data holder for an integration's token set: an id token, an access token, a refresh token,
 * the token type and an ExpiresIn count. A parameterless constructor is provided for
 * deserializers.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Planday;

public class PlandayAccessToken
{
    public PlandayAccessToken(
        string idToken,
        string accessToken,
        long expiresIn,
        string tokenType,
        string refreshToken)
    {
        IdToken = idToken;
        AccessToken = accessToken;
        ExpiresIn = expiresIn;
        TokenType = tokenType;
        RefreshToken = refreshToken;
    }

    public PlandayAccessToken() { }

    public string IdToken { get; set; } = null!;
    public string AccessToken { get; set; } = null!;
    /// <summary>
    /// Stored as given; no unit conversion or range check is applied here.
    /// </summary>
    public long ExpiresIn { get; set; }
    public string TokenType { get; set; } = null!;
    public string RefreshToken { get; set; } = null!;
}
