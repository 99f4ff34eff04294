/*
 * CustomException subtype with no message or data of its own.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

public class IntegrationRetryException : CustomException
{
    public IntegrationRetryException()
    {
    }
}
