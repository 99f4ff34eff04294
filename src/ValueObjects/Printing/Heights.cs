namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// Height types to be printed.
/// </summary>
public enum Heights
{
    /// <summary>
    /// Single height text
    /// </summary>
    SingleHeight,

    /// <summary>
    /// Double height text
    /// </summary>
    DoubleHeight,

    /// <summary>
    /// Half height text
    /// </summary>
    HalfHeight
}
