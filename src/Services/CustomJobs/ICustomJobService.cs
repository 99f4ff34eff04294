/*
 * Declares a service that starts job delegates and lists the runs still going, either all of them
 * or only those under one job id.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.CustomJobs
{
  public interface ICustomJobService
  {
    public IReadOnlyCollection<ICustomJob> GetRunningJobs();

    public IReadOnlyCollection<ICustomJob> GetRunningJobs(Guid jobId);

    /// <summary>
    /// The delegate gets a service scope and the job itself. newInstanceId is nullable, so a call
    /// may yield no new run.
    /// </summary>
    public IReadOnlyCollection<ICustomJob> StartJob(string name, Guid jobId, int maxConcurrent, out Guid? newInstanceId, object extraData, Func<IServiceScope, ICustomJob, Task> jobProcess, CancellationToken cancellationToken = default);
  }
}
