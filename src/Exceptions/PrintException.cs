/*
 * Exception that pairs a message with a Guid error code, both fixed at construction.
 */
using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

public class PrintException : CustomException
{
    public PrintException(string message,Guid errorCode) : base(message)
    {
        ErrorCode = errorCode;
    }
    public Guid ErrorCode { get; }
}
