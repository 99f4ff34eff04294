namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The type of payment
/// </summary>
public enum PaymentTypes
{
    /// <summary>
    /// A full amount
    /// </summary>
    Full = 1,

    /// <summary>
    /// A custom amount
    /// </summary>
    CertainAmount,

    /// <summary>
    /// For particular items
    /// </summary>
    CertainItems
}
