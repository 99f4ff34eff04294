/*
 * Disposable Redis connection handle that exposes a RootKey string.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.Redis;

public interface IRedisConnection: IDisposable
{
    string RootKey { get; }
}
