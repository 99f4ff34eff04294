/*
 * Creates Redis connections from options; the factory and each connection it returns are
 * IDisposable, with separate lifetimes.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.ConfigurationOptions;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.Redis;

public interface IRedisConnectionFactory : IDisposable
{
    IRedisConnection CreateConnection(RedisConnectionOptions redisConnectionOptions);
}
