/*
 * Exception that carries an optional Guid error code and arbitrary additional data next to its
 * message; the constructors cover the combinations of message, error code, additional data and
 * inner exception.
 */
using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

public class BadRequestException : CustomException
{
    public BadRequestException() { }
    public BadRequestException(string message) : base(message) { }
    public BadRequestException(Guid errorCode, string message) : base(message)
    {
        ErrorCode = errorCode;
    }
    public BadRequestException(string message, object additionalData) : base(message)
    {
        AdditionalData = additionalData;
    }
    public BadRequestException(Guid errorCode, string message, object additionalData) : base(message)
    {
        ErrorCode = errorCode;
        AdditionalData = additionalData;
    }
    public BadRequestException(string message, Exception innerException) : base(message, innerException) { }
    public BadRequestException(Guid errorCode, string message, Exception innerException) : base(message, innerException)
    {
        ErrorCode = errorCode;
    }
    /// <summary>
    /// Json.NET deserializes through this private constructor, so the error code, message, inner
    /// exception and additional data can all be restored.
    /// </summary>
    [JsonConstructor]
    private BadRequestException(Guid errorCode, string message, Exception innerException, object additionalData) : base(message, innerException)
    {
        ErrorCode = errorCode;
        AdditionalData = additionalData;
    }
    /// <summary>
    /// Guid.Empty when the constructor used takes no error code; AdditionalData stays null in the
    /// same way.
    /// </summary>
    public Guid ErrorCode { get; private set; }
    public object AdditionalData { get; private set; }
}
