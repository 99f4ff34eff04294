/*
 * Enumerations name the output element kinds and the text style, width, height and alignment
 * options.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Printing
{
    /// <summary>
    /// One value per element kind, passed by each element's constructor.
    /// </summary>
    public enum OutputTypes
    {
        OutputText,
        OutputNewLine,
        OutputSeparator
    }

    public enum Styles
    {
        Normal,
        Bold,
        Italic
    }

    public enum Widths
    {
        SingleWidth,
        DoubleWidth
    }

    public enum Heights
    {
        SingleHeight,
        DoubleHeight,
        HalfHeight
    }

    public enum Alignments
    {
        Left,
        Centred,
        Right
    }
}
