/*
 * Keeps a copy of a queue envelope for retrying. The constructor snapshots the envelope's metadata
 * and JSON body, and IncreaseTries counts attempts and schedules a backed-off retry time.
 * SetException records the latest exception, and GetPayload rebuilds a message with headers from
 * the stored state. Version and culture are kept as strings and rebuilt on every read.
 */
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Models;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Failboxes
{
    public class Failbox : Entity, IAggregateRoot, IEnvelope
    {
        /// <summary>
        /// This is the envelope body as produced by its ToJson at construction. ToJson, GetData and
        /// GetPayload all read this one string.
        /// </summary>
        private string _rawJson;
        private string _cultureName;
        /// <summary>
        /// The backing string for Version. The getter parses a new Version from it on each access.
        /// </summary>
        private string _version;

        public Failbox(IEnvelope envelope)
        {
            Id = envelope.Id;
            Type = envelope.Type;
            Version = envelope.Version;
            Topic = envelope.Topic;
            Partition = envelope.Partition;
            Tries = envelope.Tries;
            LastErrorCode = envelope.LastErrorCode;
            ProducerId = envelope.ProducerId;
            XCorrelationId = envelope.XCorrelationId;
            TypeName = envelope.TypeName;
            OriginalTime = envelope.OriginalTime;
            // The retry time starts cleared and is set only by IncreaseTries.
            NextRetryTime = default(DateTime?);
            _cultureName = envelope.Culture.Name;
            _rawJson = envelope.ToJson();
        }
        
        private Failbox()
        {
        }

        public EventTypes Type { get; private set; }

        public Version Version
        {
            // new Version(string) throws if _version is null or malformed, for example on an
            // instance made with the private constructor and never filled.
            get => new Version(_version);
            private set => _version = value.ToString();
        }

        public string Topic { get; private set; }

        public CultureInfo Culture
        {
            // Builds a new CultureInfo on each read; an unknown culture name throws
            // CultureNotFoundException.
            get => new CultureInfo(_cultureName);
            private set => _cultureName = value.Name;
        }

        public int Partition { get; private set; }

        public int Tries { get; private set; }

        public Guid? LastErrorCode { get; private set; }

        public Guid ProducerId { get; private set; }

        public Guid? XCorrelationId { get; private set; }

        public string TypeName { get; private set; }

        public DateTime OriginalTime { get; private set; }

        public DateTime? NextRetryTime { get; private set; }

        public ExceptionObject Exception { get; private set; }

        /// <summary>
        /// Deserializes the stored body as a collection of T, so the JSON must be an array whose
        /// elements fit T.
        /// </summary>
        public IReadOnlyCollection<T> GetData<T>() where T : IMessageQueueDto
        {
            return JsonConvert.DeserializeObject<IReadOnlyCollection<T>>(_rawJson);
        }

        public void SetException(Exception ex)
        {
            // Keeps only the message, source, stack trace and type name; inner exceptions are not
            // captured.
            Exception = new ExceptionObject(ex.Message, ex.Source, ex.StackTrace, ex.GetType().Name);
        }

        public void IncreaseTries()
        {
            Tries++;
            
            // Tries is clamped to the range 13 to 200 before the formula, so the delay is never
            // below 13*14/3 = 60 seconds, even on the first try.
            var clampedTries = Math.Clamp(Tries, 13, 200);

            // Uses integer division: Tries 20 gives 420/3 = 140 s. From Tries 104 (3640 s) the
            // 3600 s cap applies, and after the first clamp the lower bound of 1 is never reached.
            var secondsTries = Math.Clamp(((clampedTries * (clampedTries + 1)) / 3), 1, 3600);

            // The delay is measured from the current UTC time, not from OriginalTime.
            NextRetryTime = DateTime.UtcNow.AddSeconds(secondsTries);
        }
        
        /// <summary>
        /// Overwrites Tries outright and leaves NextRetryTime unchanged.
        /// </summary>
        public void SetLastErrorCode(Guid lastErrorCode, int tries)
        {
            LastErrorCode = lastErrorCode;
            Tries = tries;
        }

        public string ToJson()
        {
            return _rawJson;
        }
        
        /// <summary>
        /// The message key is the Id, and the stored JSON is parsed back into a token as the value.
        /// </summary>
        public MessagePayload GetPayload()
        {
            var payload = new MessagePayload(
                metaData: new MessagePayloadMeta
                (
                    topic: Topic,
                    partition: Partition,
                    timestamp: DateTime.Now,
                    consumerSessionId: null
                ),
                key: Id.ToString(),
                value: JToken.Parse(ToJson()),
                headers: new Dictionary<string, string>()
            );

            payload.AddHeader("Tries", Tries);
            payload.AddHeader("Type", TypeName);
            payload.AddHeader("Version", Version);
            payload.AddHeader("Culture", Culture.Name);
            payload.AddHeader("EventName", Type);
            // A null correlation id becomes an empty header value.
            payload.AddHeader("XCorrelationId", XCorrelationId?.ToString() ?? string.Empty);
            // The round-trip "o" format keeps full precision and the DateTime kind.
            payload.AddHeader("OriginalTime", OriginalTime.ToString("o"));

            return payload;
        }
    }
}
