/*
 * Checks Failbox, which wraps a failed queue message. It reparses the message JSON and rebuilds a
 * MessagePayload whose metadata and headers come from the envelope. It counts tries, schedules the
 * next retry, keeps the last error code and exception, and validates its cleanup settings. The
 * second test covers a message with no correlation id.
 */
using System.Globalization;
using Newtonsoft.Json.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Failboxes;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ApiTokens;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.MessageQueue;

public class QM2FailboxTests
{
    private const string Json = "[{\"Name\":\"Till 1\"}]";

    /// <summary>
    /// Stub envelope whose GetData, GetPayload and SetLastErrorCode throw, so everything Failbox
    /// reports must come from ToJson and the plain properties.
    /// </summary>
    private sealed class Envelope : IEnvelope
    {
        public Guid Id { get; init; }
        public EventTypes Type => EventTypes.Created;
        public Version Version => new(1, 2);
        public CultureInfo Culture => new("sv-SE");
        public string Topic => "orders";
        public int Partition => 2;
        public int Tries => 1;
        public Guid? LastErrorCode => null;
        public Guid ProducerId => Guid.Empty;
        public Guid? XCorrelationId { get; init; }
        public string TypeName => "ApiToken";
        public DateTime OriginalTime => new(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
        public IReadOnlyCollection<T> GetData<T>() where T : IMessageQueueDto => throw new NotSupportedException();
        public string ToJson() => Json;
        public void SetLastErrorCode(Guid lastErrorCode, int tries) => throw new NotSupportedException();
        public MessagePayload GetPayload() => throw new NotSupportedException();
    }

    [Fact]
    public void Failbox_keeps_the_message_schedules_retries_and_rebuilds_the_payload()
    {
        Guid id = Guid.NewGuid(), correlation = Guid.NewGuid();
        var box = new Failbox(new Envelope { Id = id, XCorrelationId = correlation });

        // GetData parses the stored JSON into the requested DTO type.
        Assert.Equal("Till 1", Assert.Single(box.GetData<ApiToken>()).Name);

        var p = box.GetPayload();
        // The rebuilt key is the envelope id as text, and the value is the stored JSON parsed
        // again.
        Assert.Equal(id.ToString(), p.Key);
        Assert.True(JToken.DeepEquals(JToken.Parse(Json), p.Value));
        Assert.Equal(("orders", 2, (Guid?)null), (p.Metadata.Topic, p.Metadata.Partition, p.Metadata.ConsumerSessionId));
        // Version is written as major.minor, the event type goes under EventName, and OriginalTime
        // is written in round-trip form with seven fraction digits and a trailing Z.
        Assert.Equal(new[] { "1", "ApiToken", "1.2", "sv-SE", "Created", correlation.ToString(), "2024-05-01T10:00:00.0000000Z" },
            new[] { "Tries", "Type", "Version", "Culture", "EventName", "XCorrelationId", "OriginalTime" }.Select(p.GetHeader));

        var code = Guid.NewGuid();
        // IncreaseTries adds one and sets NextRetryTime from the current clock, so the expected
        // range brackets the call with clock readings taken before and after it.
        void Retry(int tries, int seconds)
        {
            var before = DateTime.UtcNow;
            box.IncreaseTries();
            Assert.Equal(tries, box.Tries);
            Assert.InRange(box.NextRetryTime!.Value, before.AddSeconds(seconds), DateTime.UtcNow.AddSeconds(seconds));
        }
        // SetLastErrorCode also sets the try count, so the next increase starts from it: tries 2,
        // 21 and 104 expect delays of 60, 154 and 3600 seconds.
        Retry(2, 60);
        box.SetLastErrorCode(code, 20);
        Retry(21, 154);
        box.SetLastErrorCode(code, 103);
        Retry(104, 3600);
        Assert.Equal(code, box.LastErrorCode);

        // SetException keeps the message and the short type name.
        box.SetException(new InvalidOperationException("boom"));
        Assert.Equal(("boom", "InvalidOperationException"), (box.Exception.Message, box.Exception.TypeName));

        // Settings are invalid until DeleteOlderThan is set, and an override also needs a
        // non-blank type name.
        Assert.False(new FailboxSettings().IsValid());
        Assert.True(new FailboxSettings { DeleteOlderThan = TimeSpan.FromDays(30) }.IsValid());
        Assert.False(new FailboxSettings.Override { FailboxTypeName = " ", DeleteOlderThan = TimeSpan.FromDays(1) }.IsValid());
        Assert.True(new FailboxSettings.Override { FailboxTypeName = "ApiToken", DeleteOlderThan = TimeSpan.FromDays(1) }.IsValid());
    }

    [Fact]
    public void GetPayload_without_correlation_id_leaves_that_header_empty()
    {
        var p = new Failbox(new Envelope { Id = Guid.NewGuid() }).GetPayload();

        // Without a correlation id that header reads as empty, while the other headers are written
        // as usual.
        Assert.Equal("", p.GetHeader("XCorrelationId"));
        Assert.Equal(("1", "ApiToken", "Created"), (p.GetHeader("Tries"), p.GetHeader("Type"), p.GetHeader("EventName")));
    }
}
