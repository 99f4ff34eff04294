/*
 * Represents a response whose only content is the Forbidden result type, with no further payload
 * to copy or compare.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs
{
    public class ForbiddenDto : ResponseBaseDto
    {
        public ForbiddenDto() : base(TryResultTypes.Forbidden) { }

        public override ResponseBaseDto CopyOf()
        {
            return new ForbiddenDto();
        }

        /// <summary>
        /// Equality rests on ResultType alone, so every ForbiddenDto yields the same single
        /// component.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<object> GetEqualityComponents()
        {
            yield return ResultType;
        }
    }
}
