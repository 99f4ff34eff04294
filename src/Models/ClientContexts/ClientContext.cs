/*
 * Carries one client's authentication context: its type, a headers map, and a decoded token or API
 * token, each of which may be null.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ClientContexts;

public class ClientContext
{
    public ClientContext(ClientContextTypes type,
        IReadOnlyDictionary<string, string> headers,
        Services.AuthenticationProviders.IDecodedToken? decodedToken,
        ApiTokens.Dtos.ApiTokenDto? apiToken)
    {
        Type = type;
        Headers = headers;
        DecodedToken = decodedToken;
        ApiToken = apiToken;
    }

    /// <summary>
    /// Only the constructor assigns these properties, so an instance does not change after it is
    /// built.
    /// </summary>
    public ClientContextTypes Type { get; private set; }

    public IReadOnlyDictionary<string, string> Headers { get; private set; }

    public Services.AuthenticationProviders.IDecodedToken? DecodedToken { get; private set; }

    public ApiTokens.Dtos.ApiTokenDto? ApiToken { get; private set; }
}
