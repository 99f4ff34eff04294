/*
 * Job end states numbered 1 to 3; 0 matches no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public enum BackgroundJobState
{
    Succeeded = 1, 
    Failed = 2, 
    Deleted = 3
}
