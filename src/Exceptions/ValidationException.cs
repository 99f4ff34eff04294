using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

/// <remarks>
/// <para>
/// In a RESTful service, this is an HTTP 400 BAD REQUEST status.
/// Reference: http://httpstatus.es/400
/// </para>
/// </remarks>
[Obsolete("Use BadRequestException instead")]
public class ValidationException : CustomException
{
    /// <summary>
    /// ErrorCode stays Guid.Empty unless a constructor sets it.
    /// </summary>
    public ValidationException() { }
    public ValidationException(string message) : base(message) { }
    public ValidationException(Guid errorCode, string message) : base(message)
    {
        ErrorCode = errorCode;
    }

    public ValidationException(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// Deserialization expects all three values.
    /// </summary>
    [JsonConstructor]
    public ValidationException(Guid errorCode, string message, Exception innerException) : base(message, innerException)
    {
        ErrorCode = errorCode;
    }

    public Guid ErrorCode { get; private set; }
}
