/*
 * A message that asks consumers to invalidate cached keys; it carries a numeric key kind and the
 * key list and can be serialised with protobuf-net.
 */
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Cache;

[ProtoContract]
public class InvalidateCacheEvent : BaseEvent
{
    public InvalidateCacheEvent(int type, List<string> keys)
    {
        Type = type;
        Keys = keys;
    }

    /// <summary>
    /// This parameterless constructor is used when deserialising, and Keys stays null until it is
    /// set.
    /// </summary>
    public InvalidateCacheEvent()
    {
    }

    /// <summary>
    /// 0 = key list; 1 = array; 2 = hash table entry; 3 = stream; 4 = pattern, 5 = hash table
    /// </summary>
    [ProtoMember(1)]
    public int Type { get; set; }

    /// <summary>
    /// The tag numbers define the wire format, so they must not be reused or renumbered.
    /// </summary>
    [ProtoMember(2)]
    public List<string> Keys { get; set; }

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
