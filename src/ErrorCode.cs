namespace Weltetor.Wildcat.Domain.Abstractions;

/// <summary>
/// Marks a class whose static Guid fields are error codes, read by the error-code service.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class ErrorCode : Attribute
{
}
