using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The cost group that a labour cost is booked on. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class CostGroup : ValueObject<CostGroup>
{
    public CostGroup() { }

    public override CostGroup CopyOf() => new CostGroup();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
