/*
 * Immutable failure and retry details that travel with an inbox message; Json.NET builds it
 * through the marked constructor, matching JSON fields to its parameter names.
 */
using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events
{
    public class InboxMetaData : IMessageQueueDto
    {
        [JsonConstructor]
        public InboxMetaData(string error, int tries, EventTypes eventType, DateTime originalTime, string[] genericTypes, string stackTrace)
        {
            Error = error;
            Tries = tries;
            EventType = eventType;
            OriginalTime = originalTime;
            // A null or absent genericTypes becomes an empty array, so readers of GenericTypes
            // need no null check.
            GenericTypes = genericTypes ?? new string[0];
            StackTrace = stackTrace;
        }

        public string Error { get; }
        public int Tries { get; }
        public EventTypes EventType { get; }
        public DateTime OriginalTime { get; }
        public string[] GenericTypes { get; }
        public string StackTrace { get; }

        public Version GetDtoVersion()
        {
            // Fixed at 1.0 for this metadata shape.
            return new Version(1, 0);
        }
    }
}
