using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

/// <remarks>
/// <para>
/// In a RESTful service, this is an HTTP 404 NOT FOUND status.
/// Reference: http://httpstatus.es/404
/// </para>
/// </remarks>
public class NotFoundException : CustomException
{
    /// <summary>
    /// ErrorCode stays Guid.Empty here.
    /// </summary>
    public NotFoundException(string message) : base(message)
    {
    }

    [JsonConstructor]
    public NotFoundException(Guid errorCode, string message) : base(message)
    {
        ErrorCode = errorCode;
    }

    public Guid ErrorCode { get; private set; }
}

/// <summary>
/// The message is built from the type's short name, for example "Order not found".
/// </summary>
public class NotFoundException<T> : CustomException
{
    public NotFoundException() : base($"{typeof(T).Name} not found")
    {
    }
}
