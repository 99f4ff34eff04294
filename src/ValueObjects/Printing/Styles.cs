namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// Style options for text to be printed.
/// </summary>
public enum Styles
{
    /// <summary>
    /// No style
    /// </summary>
    Normal,

    /// <summary>
    /// Bold style
    /// </summary>
    Bold,

    /// <summary>
    /// Italic style
    /// </summary>
    Italic
}
