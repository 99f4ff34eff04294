/*
 * Base for queue events whose reported version is the highest among the event's own DTO version
 * and the versions of its nested models.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events
{
    public abstract class BaseEvent : IMessageQueueEvent
    {
        public abstract Version GetDtoVersion();
        protected abstract IEnumerable<Version> GetSubVersions();

        public Version GetHighestVersion()
        {
            // Takes the maximum of the sub-versions and the DTO version, so with no sub-versions
            // the result is just GetDtoVersion.
            return GetSubVersions()
                .Concat(new []{ GetDtoVersion() })
                .Max();
        }
    }
}
