using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The company that a check or an order is billed to. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class CompanyInfo : ValueObject<CompanyInfo>
{
    public CompanyInfo() { }

    public override CompanyInfo CopyOf() => new CompanyInfo();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
