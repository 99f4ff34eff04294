/*
 * Describes a font by size, style and hex color string, and is serializable with protobuf-net.
 * Equality is by value, through the components it hands to its base class. The shorter
 * constructors default the style to Normal and the color to Black.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.PDF;

using ProtoBuf;

using Constants;
using ValueObjects;

[ProtoContract]
public class FontValue : ValueObject<FontValue>
{
    /// <summary>
    /// Lets the serializer create an instance before filling the private setters.
    /// </summary>
    private FontValue()
    {
    }

    public FontValue(float fontSize) : this(fontSize, Styles.Normal, HexColors.Black)
    {
    }

    public FontValue(float size, Styles style) : this(size, style, HexColors.Black)
    {
    }

    public FontValue(float size, Styles style, string hexColor)
    {
        Size     = size;
        Style    = style;
        HexColor = hexColor;
    }

    /// <summary>
    /// Tags 1 to 3 identify fields in serialized data, so renumbering them breaks reading data that
    /// is already stored.
    /// </summary>
    [ProtoMember(1)]
    public float Size { get;private set; }

    [ProtoMember(2)]
    public Styles Style{ get; private set; }

    [ProtoMember(3)]
    public string HexColor { get;private set; }

    public override FontValue CopyOf()
    {
        return new FontValue(Size, Style, HexColor);
    }

    /// <summary>
    /// Two fonts are equal only when size, style and color string all match.
    /// </summary>
    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Size;
        yield return Style;
        yield return HexColor;
    }
}
