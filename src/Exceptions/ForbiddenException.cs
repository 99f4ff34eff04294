/*
 * Exception with an optional message; Json.NET rebuilds it from the message through the marked
 * constructor.
 */
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

public class ForbiddenException : CustomException
{
    public ForbiddenException()
    {
    }

    [JsonConstructor]
    public ForbiddenException(string message)
        : base(message)
    {
    }
}
