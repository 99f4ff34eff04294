namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// An immutable object that refers to an iteration of a value independent of its id field
/// </summary>
public interface IValueObject
{
    /// <summary>
    /// Creates a copy of the structure with the same values.
    /// </summary>
    /// <returns>The cloned object.</returns> 
    object CopyOf();
}
