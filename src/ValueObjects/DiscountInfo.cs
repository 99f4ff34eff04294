using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The discount that applies to a checkout or an order line. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class DiscountInfo : ValueObject<DiscountInfo>
{
    public DiscountInfo() { }

    public override DiscountInfo CopyOf() => new DiscountInfo();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
