/*
 * Message envelope exposing identity, event type, version, culture, topic and partition, try count
 * and last error, producer and correlation ids, and original time, with the payload readable as
 * typed DTOs, as a raw payload or as JSON.
 */
using System.Globalization;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IEnvelope
{
    Guid Id { get; }
    EventTypes Type { get; }
    Version Version { get; }
    CultureInfo Culture { get; }
    string Topic { get; }
    int Partition { get; }
    int Tries { get; }
    Guid? LastErrorCode { get; }
    Guid ProducerId { get; }
    Guid? XCorrelationId { get; }
    string TypeName { get; }
    DateTime OriginalTime { get; }

    IReadOnlyCollection<T> GetData<T>() where T : IMessageQueueDto;
    string ToJson();
    void SetLastErrorCode(Guid lastErrorCode, int tries);

    MessagePayload GetPayload();
}
