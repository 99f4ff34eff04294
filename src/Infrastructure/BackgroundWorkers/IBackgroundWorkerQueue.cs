/*
 * Declares an async queue that takes method calls as expression trees, void or Task-returning,
 * optionally on a target type T, plus a cancellable Send that returns a list of strings.
 */
using System.Linq.Expressions;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public interface IBackgroundWorkerQueue
{
    Task Queue(Expression<Action> methodCall, CancellationToken cancellationToken);
    Task Queue(Expression<Func<Task>> methodCall, CancellationToken cancellationToken);
    Task Queue<T>(Expression<Action<T>> methodCall, CancellationToken cancellationToken);
    Task Queue<T>(Expression<Func<T, Task>> methodCall, CancellationToken cancellationToken);
    Task<List<string>> Send(CancellationToken cancellationToken);
}
