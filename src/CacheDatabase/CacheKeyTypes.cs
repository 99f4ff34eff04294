/*
 * Names the kinds of value a cache key can hold, as key metadata reports them.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.CacheDatabase
{
    public enum CacheKeyTypes
    {
        /// <summary>
        /// Because None is -1, a default-initialised value is Other, not None.
        /// </summary>
        None = -1,
        Other = 0,
        Primitive = 1,
        List = 2,
        Hash = 3
    }
}
