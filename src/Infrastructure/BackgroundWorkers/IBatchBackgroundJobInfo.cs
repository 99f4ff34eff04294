/*
 * Adds a batch id and key-value job parameters to the base job info; both setters return the
 * interface, so calls can be chained.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public interface IBatchBackgroundJobInfo : IBackgroundJobInfo
{
    string BatchId { get; }
    List<KeyValuePair<string, string>> JobParameters { get; }
    IBatchBackgroundJobInfo SetBatchId(string batchId);
    IBatchBackgroundJobInfo AddOrUpdateJobParameter(string key, string value);
}
