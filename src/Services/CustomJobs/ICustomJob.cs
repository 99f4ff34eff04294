/*
 * Describes one started run of a background job: its ids, cancellation token, running task, start
 * and finish times, and error, plus inherited status text and extra data.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.CustomJobs
{
  public interface ICustomJob : ICustomJobStatus
  {
    public Guid JobId { get; }
    /// <summary>
    /// Several runs can share one JobId, and InstanceId tells them apart.
    /// </summary>
    public Guid InstanceId { get; }
    public CancellationToken CancellationToken { get; }
    public Task ProcessTask { get; }
    public DateTime StartedAt { get; }
    public DateTime? FinishedAt { get; }
    public string Name { get; }
    public bool IsRunning { get; }
    public Exception Error { get; }
  }
}
