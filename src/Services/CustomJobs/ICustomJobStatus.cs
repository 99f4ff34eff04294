/*
 * Exposes a run's extra data and a status text set from a format string and arguments.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.CustomJobs
{
  public interface ICustomJobStatus
  {
    public object ExtraData { get; }

    public string Status { get; }

    public void SetStatus(string format, params object[] args);
  }
}
