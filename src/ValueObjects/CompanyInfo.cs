using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The company that a check or an order is billed to. Its users only carry it, so it holds no fields of its own yet.
/// </summary>
[ProtoContract]
public class CompanyInfo : ValueObject<CompanyInfo>
{
    [JsonConstructor]
    public CompanyInfo() { }

    public override CompanyInfo CopyOf() => new CompanyInfo();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
