using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// Why and when a checkout was cancelled. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class CancelInfo : ValueObject<CancelInfo>
{
    public CancelInfo() { }

    public override CancelInfo CopyOf() => new CancelInfo();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
