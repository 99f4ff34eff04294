/*
 * Unknown is -1, so default(TryResultTypes), which is 0, reads as Successful.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum TryResultTypes
{
    Unknown = -1,
    Successful = 0,
    BadRequest = 1,
    InternalException = 2,
    IntegrationException = 3,
    Timeout = 4,
    Forbidden = 5,
    NotFound = 6,
    Canceled = 7
}
