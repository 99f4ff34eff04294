using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// How a checkout is delivered. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class DeliveryInfo : ValueObject<DeliveryInfo>
{
    public DeliveryInfo() { }

    public override DeliveryInfo CopyOf() => new DeliveryInfo();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
