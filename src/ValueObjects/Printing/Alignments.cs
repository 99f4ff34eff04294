namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// Alignment types to be printed.
/// </summary>
public enum Alignments
{
    /// <summary>
    /// Align text/print to left
    /// </summary>
    Left,

    /// <summary>
    /// Align text/print to centre
    /// </summary>
    Centred,

    /// <summary>
    /// Align text/print to right
    /// </summary>
    Right
}
