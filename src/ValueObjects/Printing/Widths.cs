namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// Width types to be printed.
/// </summary>
public enum Widths
{
    /// <summary>
    /// Single width
    /// </summary>
    SingleWidth,

    /// <summary>
    /// Double width
    /// </summary>
    DoubleWidth
}
