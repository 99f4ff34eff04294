using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The product that a sale line was ordered as. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class OrderedProduct : ValueObject<OrderedProduct>
{
    public OrderedProduct() { }

    public override OrderedProduct CopyOf() => new OrderedProduct();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
