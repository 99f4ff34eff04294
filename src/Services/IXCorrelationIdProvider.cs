using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services;

/// <summary>
/// The provider for getting the correlation id.
/// </summary>
public interface IXCorrelationIdProvider
{
    /// <summary>
    /// The correlation id that is set in the current scope.
    /// </summary>
    Guid? CorrelationId { get; }

    /// <summary>
    /// Sets the correlation id that the library should be using.
    /// </summary>
    /// <param name="xCorr">The correlation id.</param>
    void SetCorrelationId(Guid xCorr);
}
