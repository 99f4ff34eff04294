/*
 * Common base exception derived from ApplicationException; the parameterless constructor passes an
 * empty message, not null.
 */
using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

/// <summary>
/// Custom Exception Class
/// </summary>
public class CustomException : ApplicationException
{
    public CustomException() : base(string.Empty) { }

    public CustomException(string message) : base(message) { }

    /// <summary>
    /// Json.NET deserializes through this constructor.
    /// </summary>
    [JsonConstructor]
    public CustomException(string message, Exception innerException) : base(message, innerException) { }

    /// <summary>
    /// False unless a caller or a subclass sets it.
    /// </summary>
    [Obsolete]
    public bool SkipCommit { get; set; } = false;
}
