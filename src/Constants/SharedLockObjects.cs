/*
 * A single static object instance, shared by every caller in the process.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants
{
    public static class SharedLockObjects
    {
        public static readonly object FirebaseCreateAppLock = new object();
    }
}
