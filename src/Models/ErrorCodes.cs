/*
 * Holds fixed Guid error codes, such as the one for missing required properties.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

[ErrorCode]
public class ErrorCodes
{
    public readonly static Guid MissingRequiredProperties = new("a22e53e2-c616-4338-b72d-8b6d2e2334ca");
}
