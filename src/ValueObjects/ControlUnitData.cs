using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The control-unit data registered for a client or a license. Its users only carry it, so it holds no fields of its own.
/// </summary>
[ProtoContract]
public class ControlUnitData : ValueObject<ControlUnitData>
{
    public ControlUnitData() { }

    public override ControlUnitData CopyOf() => new ControlUnitData();

    protected override IEnumerable<object> GetEqualityComponents() => Enumerable.Empty<object>();
}
