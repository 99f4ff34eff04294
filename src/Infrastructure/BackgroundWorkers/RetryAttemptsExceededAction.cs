/*
 * Fail is 0, so an unset field of this type means Fail.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public enum RetryAttemptsExceededAction
{
    Fail = 0,
    Delete = 1
}
