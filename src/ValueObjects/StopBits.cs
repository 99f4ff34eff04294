namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// StopBits for the lib to parse parameters.
/// </summary>
public enum StopBits : int
{
    /// <summary>
    /// OnePointFive is 3 because enum members hold whole numbers only.
    /// </summary>
    None = 0,
    One = 1,
    Two = 2,
    OnePointFive = 3
}
