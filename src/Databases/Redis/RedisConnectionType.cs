/*
 * Redis connection roles, numbered implicitly: Service 0, Cache 1, BackgroundWorker 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Databases.Redis;

public enum RedisConnectionType
{
    Service,
    Cache,
    BackgroundWorker
}
