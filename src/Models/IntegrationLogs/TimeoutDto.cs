/*
 * Represents a response whose only content is the Timeout result type, with no further payload to
 * copy or compare.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs
{
    public class TimeoutDto : ResponseBaseDto
    {
        public TimeoutDto() : base(TryResultTypes.Timeout) { }

        public override ResponseBaseDto CopyOf()
        {
            return new TimeoutDto();
        }

        /// <summary>
        /// Equality rests on ResultType alone, so every TimeoutDto yields the same single
        /// component.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<object> GetEqualityComponents()
        {
            yield return ResultType;
        }
    }
}
