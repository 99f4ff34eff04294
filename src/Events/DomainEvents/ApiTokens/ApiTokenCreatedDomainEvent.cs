/*
 * Carries a snapshot of a newly created API token; SetDto replaces that snapshot, so later changes
 * to the same token overwrite the event's payload.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents.ApiTokens;

public class ApiTokenCreatedDomainEvent : IApiTokenDomainEvent
{
    public ApiTokenCreatedDomainEvent(ApiTokenDto apiToken)
    {
        ApiToken = apiToken;
    }

    public ApiTokenDto ApiToken { get; private set; }

    public void SetDto(ApiTokenDto apiToken)
    {
        ApiToken = apiToken;
    }
}
