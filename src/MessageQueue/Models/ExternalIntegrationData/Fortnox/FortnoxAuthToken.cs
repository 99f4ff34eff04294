/*
 * Holds a token response as five protobuf fields: access and refresh token strings, scope, an int
 * ExpiresIn and the token type, nested under FortnoxData.AuthToken. ExpiresIn is kept exactly as
 * given, and nothing here turns it into a point in time.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData.Fortnox;
[ProtoContract]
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

    [ProtoMember(1)]
    public string AccessToken { get; set; }
    [ProtoMember(2)]
    public string RefreshToken { get; set; }
    [ProtoMember(3)]
    public string Scope { get; set; }
    [ProtoMember(4)]
    public int ExpiresIn { get; set; }
    [ProtoMember(5)]
    public string TokenType { get; set; }
}
