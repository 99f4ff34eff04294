/*
 * Gathers a request's method, path, query string, scheme, type and headers, together with the
 * decoded token, API token and basic-auth user attached to it, into one object. The constructor
 * sets every member except Connection, and none of them changes afterwards. Connection starts as
 * null and is filled only through SetConnection, so code reading it must allow for null until that
 * call. The class shares its name with Microsoft.AspNetCore.Http.HttpContext, so files that import
 * both namespaces must qualify the name.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Services.AuthenticationProviders;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;

public class HttpContext
{
    public HttpContext(
        string method,
        PathString path,
        QueryString queryString,
        bool isHttps,
        HttpContextTypes type,
        IReadOnlyDictionary<string, string> headers,
        IDecodedToken decodedToken,
        ApiTokenDto apiToken,
        IBasicAuthUser basicAuthUser,
        Dictionary<object, object> items)
    {
        this.Method = method;
        this.Path = path;
        this.QueryString = queryString;
        this.IsHttps = isHttps;
        this.Type = type;
        this.Headers = headers;
        this.DecodedToken = decodedToken;
        this.ApiToken = apiToken;
        this.BasicAuthUser = basicAuthUser;
        // A null items dictionary is replaced with an empty one, so Items is never null. A
        // non-null dictionary is kept by reference, so the caller and this object see each other's
        // changes.
        this.Items = items ?? new Dictionary<object, object>(0);
    }

    public string Method { get; private set; }
    public PathString Path { get; private set; }
    public QueryString QueryString { get; private set; }
    public bool IsHttps { get; private set; }
    public HttpContextTypes Type { get; private set; }
    public IReadOnlyDictionary<string, string> Headers { get; private set; }
    public IDecodedToken DecodedToken { get; private set; }
    public ApiTokenDto ApiToken { get; private set; }
    public IBasicAuthUser BasicAuthUser { get; private set; }
    public Dictionary<object, object> Items { get; private set; }
    public ConnectionInfo Connection { get; private set; }

    /// <summary>
    /// The only way to set Connection after construction; a later call replaces the earlier value.
    /// </summary>
    public void SetConnection(ConnectionInfo connection)
    {
        this.Connection = connection;
    }
}
