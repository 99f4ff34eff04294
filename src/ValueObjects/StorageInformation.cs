/*
 * Pairs a storage temperature with a Size. The constructor rejects a null size, but the public
 * setters allow both values to change later. Equality uses the temperature and the Size's own
 * value equality.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoBuf.ProtoContract]
public class StorageInformation : ValueObject<StorageInformation>
{
    [Newtonsoft.Json.JsonConstructor]
    public StorageInformation(int temperature, Size size)
    {
        Temperature = temperature;
        Size = size ?? throw new ArgumentException(nameof(Size));
    }
    private StorageInformation() { }

    [ProtoMember(1)]
    public int Temperature { get; set; }

    [ProtoMember(2)]
    public Size Size { get; set; }

    /// <summary>
    /// Copies the Size as well, so the copy does not share it with the original.
    /// </summary>
    public override StorageInformation CopyOf() => new StorageInformation(Temperature, Size.CopyOf());

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Temperature;
        yield return Size;
    }
}
