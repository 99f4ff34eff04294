/*
 * Describes a stored outbound message with its retry state: try count, optional next retry time,
 * error text and a disabled flag.
 */
using System;
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IOutbox
{
    string Culture { get; }

    string Error { get; }
    bool IsDisabled { get; }

    string Message { get; }

    DateTime? NextRetryTime { get; }

    DateTime OriginalTime { get; }

    int Tries { get; }

    string Version { get; }
    Guid? XCorrelationId { get; }
}
