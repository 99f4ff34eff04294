/*
 * Exception that carries an HTTP status code and an optional response object alongside its
 * message.
 */
using System.Net;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

public class RequestException : CustomException
{
    public RequestException()
    { }

    /// <summary>
    /// Delegates to the full constructor with a null response object.
    /// </summary>
    public RequestException(HttpStatusCode responseCode, string message) : this(
        responseCode, 
        message,
        null)
    { }

    /// <summary>
    /// JsonProperty maps the serialized ResponseCode property onto the httpStatusCode parameter,
    /// whose name differs, so Json.NET can bind it on deserialization.
    /// </summary>
    [JsonConstructor]
    public RequestException(
        [JsonProperty(nameof(ResponseCode))] HttpStatusCode httpStatusCode,
        string message,
        object responseObject) : base(message)
    {
        ResponseCode = httpStatusCode;
        ResponseObject = responseObject;
    }

    public object ResponseObject { get; }
    public HttpStatusCode ResponseCode { get; }
}
