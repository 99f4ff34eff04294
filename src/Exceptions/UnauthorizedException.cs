/*
 * Exception with an optional message; Json.NET rebuilds it from the message through the marked
 * constructor.
 */
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

public class UnauthorizedException : CustomException
{
    public UnauthorizedException()
    {
    }

    [JsonConstructor]
    public UnauthorizedException(string message)
        : base(message)
    {
    }
}
