/*
 * A protobuf message with no payload whose arrival alone signals endpoint cache invalidation; it
 * reports version 1.0 with no nested versions.
 */
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Cache;

[ProtoContract]
public class InvalidateEndpointCacheEvent : BaseEvent
{
    /// <inheritdoc />
    public override Version GetDtoVersion()
    {
        return new Version(1, 0);
    }

    /// <inheritdoc />
    protected override IEnumerable<Version> GetSubVersions()
    {
        return Enumerable.Empty<Version>();
    }
}
