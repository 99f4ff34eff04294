/*
 * Contract for tracking open context caches, with registration, unregistration and an Invalidate
 * operation.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache
{
    public interface ICacheTracker
    {
        IContextCache[] GetOpenCaches();

        ICacheTracker RegisterCache(IContextCache cache);

        void UnregisterCache(IContextCache cache);

        void Invalidate();
    }
}
