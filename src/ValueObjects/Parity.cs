namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// Parity for the lib to parse parameters.
/// </summary>
public enum Parity
{
    /// <summary>
    /// Values are set explicitly, so reordering members keeps each number.
    /// </summary>
    None = 0,
    Odd = 1,
    Even = 2,
    Mark = 3,
    Space = 4
}
