/*
 * A protobuf message naming the tenant whose test data should be cleared; it reports version 1.0
 * with no nested versions.
 */
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Environment;

[ProtoContract]
public class ClearTestDataEvent : BaseEvent
{
    /// <summary>
    /// This parameterless constructor is for deserialisers, which then fill TenantId by its tag.
    /// </summary>
    public ClearTestDataEvent()
    {
    }

    public ClearTestDataEvent(Guid tenantId)
    {
        TenantId = tenantId;
    }

    [ProtoMember(1)]
    public Guid TenantId { get; set; }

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
