/*
 * Contract for a disposable cache that has an Id and stores entries under a Guid key plus a string
 * tag.
 */
using System;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache
{
    public interface IContextCache : IDisposable
    {
        Guid Id { get; }

        bool Invalidatable { get; }

        /// <summary>
        /// The selector is given the key and asynchronously yields a wrapped entry, while the call
        /// returns a plain value.
        /// </summary>
        Task<T> Cache<T>(Guid key, string tag, Func<Guid, Task<ICacheObject<T>>> selector);

        ICacheObject<T> GetCachedObject<T>(Guid key, string tag);

        void RemoveCachedObject<T>(Guid key, string tag);

        void AddCachedObject<T>(Guid key, string tag, ICacheObject<T> value);

        string GenerateCacheKey(object[] values);

        void Invalidate();
    }
}
