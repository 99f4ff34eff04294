/*
 * Abstract base whose constructor fixes ResultType to Successful for every subtype.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;

public abstract class SuccessfulDto : BaseResponseDto
{
    public SuccessfulDto()
        : base(TryResultTypes.Successful)
    {
    }
}
