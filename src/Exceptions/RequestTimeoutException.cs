using System;
using System.Runtime.Serialization;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

/// <summary>
/// Pairs the message with an optional error code and extra data; constructors that don't take these
/// leave them at their default values.
/// </summary>
public class RequestTimeoutException : CustomException
{
    public RequestTimeoutException()
    {
    }

    public RequestTimeoutException(string message)
        : base(message)
    {
    }

    public RequestTimeoutException(Guid errorCode, string message)
        : base(message)
    {
        ErrorCode = errorCode;
    }

    public RequestTimeoutException(string message, object additionalData)
        : base(message)
    {
        this.AdditionalData = additionalData;
    }

    public RequestTimeoutException(Guid errorCode, string message, object additionalData)
        : base(message)
    {
        ErrorCode = errorCode;
        this.AdditionalData = additionalData;
    }

    /// <summary>
    /// Passes the causing exception to the base class so the original failure stays reachable from
    /// this timeout.
    /// </summary>
    public RequestTimeoutException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    public RequestTimeoutException(Guid errorCode, string message, Exception innerException)
        : base(message, innerException)
    {
        ErrorCode = errorCode;
    }

    public RequestTimeoutException(SerializationInfo info, StreamingContext context)
    {
    }

    /// <summary>
    /// The setter is private, so only the constructors assign the code, and it can't change after
    /// the exception is created.
    /// </summary>
    public Guid ErrorCode { get; private set; }

    /// <summary>
    /// Untyped payload that readers must cast to whatever the thrower supplied; it is null unless a
    /// constructor taking it was used.
    /// </summary>
    public object AdditionalData { get; private set; }

}
