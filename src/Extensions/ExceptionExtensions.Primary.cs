/*
 * Unwraps an AggregateException to the one inner exception most worth reporting and tests for
 * cancellation; other exceptions pass through unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class ExceptionExtensions
{
    public static Exception GetRelevantException(this Exception exception)
    {
        if (exception is AggregateException agg)
        {
            if (agg.InnerExceptions.Count == 1)
                return agg.InnerExceptions[0];

            Exception relevantEx;

            // When there are several inner exceptions, cancellation comes first, then a
            // CustomException, and otherwise the first one.
            relevantEx = agg.InnerExceptions.FirstOrDefault(i => i.IsCancel());
            if (relevantEx is not null)
                return relevantEx;

            relevantEx = agg.InnerExceptions.FirstOrDefault(i => i is CustomException);
            if (relevantEx is not null)
                return relevantEx;

            return agg.InnerExceptions[0];
        }

        return exception;
    }

    public static bool IsCancel(this Exception ex)
    {
        // TaskCanceledException derives from OperationCanceledException, so both forms of
        // cancellation match.
        return ex is TaskCanceledException or OperationCanceledException;
    }
}
