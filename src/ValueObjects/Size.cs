/*
 * Holds three integer dimensions that must all be positive. The constructor checks height, then
 * width, then length, and throws ArgumentException on the first one that is zero or negative.
 * Equality compares all three.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class Size : ValueObject<Size>
{
    [Newtonsoft.Json.JsonConstructor]
    public Size(int height, int width, int length)
    {
        Height = ValidateHeight(height);
        Width = ValidateWidth(width);
        Length = ValidateLength(length);
    }

    /// <summary>
    /// Serializers use this constructor, which skips the validation, so values read from data are
    /// not checked.
    /// </summary>
    private Size() { }

    [ProtoMember(1)]
    public int Height { get; private set; }

    [ProtoMember(2)]
    public int Width { get; private set; }

    [ProtoMember(3)]
    public int Length { get; private set; }

    public override Size CopyOf()
    {
        return new Size(Height, Width, Length);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Height;
        yield return Width;
        yield return Length;
    }

    private int ValidateHeight(int height)
    {
        // Zero counts as invalid as well, so new Size(10, 0, 5) throws on the width.
        if (height <= 0)
        {
            throw new ArgumentException("Height cannot be less than or equal to zero");
        }

        return height;
    }

    private int ValidateWidth(int width)
    {
        if (width <= 0)
        {
            throw new ArgumentException("Width cannot be less than or equal to zero");
        }

        return width;
    }

    private int ValidateLength(int length)
    {
        if (length <= 0)
        {
            throw new ArgumentException("Length cannot be less or than equal to zero");
        }

        return length;
    }
}
