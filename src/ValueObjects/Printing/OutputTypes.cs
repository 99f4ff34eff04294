namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// Output types for print queue items.
/// </summary>
public enum OutputTypes
{
    /// <summary>
    /// Text content out to output.
    /// </summary>
    OutputText,

    /// <summary>
    /// New line content out to output.
    /// </summary>
    OutputNewLine,

    /// <summary>
    /// Separator line content out to output.
    /// </summary>
    OutputSeparator,

    /// <summary>
    /// Image content out to output.
    /// </summary>
    OutputImage
}
