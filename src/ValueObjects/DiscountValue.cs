using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The discount given on a sale or a sale line. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class DiscountValue : ValueObject<DiscountValue>
{
    public DiscountValue() { }

    public override DiscountValue CopyOf() => new DiscountValue();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
