/*
 * RetryJob is 0, so an unset field of this type means RetryJob.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public enum ThrottlingLimitExceededAction
{
    RetryJob = 0,
    DeleteJob = 1
}
