namespace Weltetor.Wildcat.Domain.Abstractions.Helpers;

/// <summary>
/// Marks a property whose value is secret, such as a password or an API key.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class SensitiveAttribute : Attribute
{
}
