/*
 * Bit flags in which OnAnyFinishedState is 0, so HasFlag(OnAnyFinishedState) is always true.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

[Flags]
public enum JobContinuationOptions
{
    OnAnyFinishedState = 0,
    OnlyOnSucceededState = 1,
    OnlyOnDeletedState = 2
}
