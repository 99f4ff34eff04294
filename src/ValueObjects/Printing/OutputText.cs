/*
 * Describes one piece of printable text with its style, size, alignment, inversion and end-of-line
 * flag. The setters change the instance in place and return it, so calls chain after construction.
 * CopyOf builds a separate instance by passing every current value through those setters.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

[ProtoContract]
public class OutputText : OutputBase
{
    public OutputText(string text) : base(OutputTypes.OutputText)
    {
        // Null text becomes empty, and each Unicode minus sign is replaced by an ASCII hyphen.
        Text = text?.Replace("−", "-") ?? string.Empty;
        Style = Styles.Normal;
        Height = Heights.SingleHeight;
        Width = Widths.SingleWidth;
        Alignment = Alignments.Left;
        // These defaults give normal, single-size, left-aligned text that is not inverted and ends
        // the line.
        IsEndOfLine = true;
    }

    [JsonConstructor]
    public OutputText(string text, Styles style, Heights height, Widths width, Alignments alignment, bool isInverted, bool isEndOfLine) : base(OutputTypes.OutputText)
    {
        // The same normalisation as the one-argument constructor applies here.
        Text = text?.Replace("−", "-") ?? string.Empty;
        Style = style;
        Height = height;
        Width = width;
        Alignment = alignment;
        IsInverted = isInverted;
        IsEndOfLine = isEndOfLine;
    }

    private OutputText()
    {
    }

    [ProtoMember(1)]
    public string Text { get; private set; }

    [ProtoMember(2)]
    public Styles Style { get; private set; }

    [ProtoMember(3)]
    public Heights Height { get; private set; }

    [ProtoMember(4)]
    public Widths Width { get; private set; }

    [ProtoMember(5)]
    public Alignments Alignment { get; private set; }

    [ProtoMember(6)]
    public bool IsInverted { get; private set; }

    /// <summary>
    /// Returns the same instance rather than a copy, so chaining on an item already placed in a
    /// Print changes that item.
    /// </summary>
    public OutputText SetStyle(Styles style)
    {
        Style = style;
        return this;
    }

    public OutputText SetHeight(Heights height)
    {
        Height = height;
        return this;
    }

    public OutputText SetWidths(Widths width)
    {
        Width = width;
        return this;
    }

    public OutputText SetAlignment(Alignments alignment)
    {
        Alignment = alignment;
        return this;
    }

    public OutputText SetIsInverted(bool isInverted)
    {
        IsInverted = isInverted;
        return this;
    }

    public OutputText SetIsEndOfLine(bool isEndOfLine)
    {
        IsEndOfLine = isEndOfLine;
        return this;
    }

    /// <summary>
    /// Starting from the one-argument constructor applies the text normalisation again, which
    /// leaves already-normalised text as it is.
    /// </summary>
    public override OutputBase CopyOf()
    {
        return new OutputText(Text)
            .SetStyle(Style)
            .SetHeight(Height)
            .SetWidths(Width)
            .SetAlignment(Alignment)
            .SetIsInverted(IsInverted)
            .SetIsEndOfLine(IsEndOfLine);
    }

    public override string ToString()
    {
        return Text;
    }

    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return Text;
        yield return Style;
        yield return Height;
        yield return Width;
        yield return Alignment;
        yield return IsInverted;
    }
}
