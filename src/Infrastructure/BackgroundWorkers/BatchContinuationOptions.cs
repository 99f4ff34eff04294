/*
 * Continuation flags; OnAnyFinishedState is 0, so HasFlag(OnAnyFinishedState) is true for every
 * value.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

[Flags]
public enum BatchContinuationOptions
{
    OnAnyFinishedState = 0,
    OnlyOnSucceededState = 1,
    OnlyOnCompletedState = 2,
    OnlyOnDeletedState = 4
}
