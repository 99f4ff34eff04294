/*
 * Succeeded is 2 here but 1 in BackgroundJobState, so numbers do not carry over between the two
 * enums.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public enum BackgroundWorkerStatus
{
    Processing = 1,
    Succeeded = 2,
    Failed = 3,
    NotFound = 4
}
