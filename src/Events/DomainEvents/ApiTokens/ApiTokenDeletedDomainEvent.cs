/*
 * Carries the snapshot of a deleted API token; SetDto overwrites the same ApiToken property that
 * the constructor sets, keeping a single snapshot.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents.ApiTokens;

public class ApiTokenDeletedDomainEvent : IApiTokenDomainEvent
{
    public ApiTokenDeletedDomainEvent(ApiTokenDto apiToken)
    {
        ApiToken = apiToken;
    }

    public ApiTokenDto ApiToken { get; private set; }

    public void SetDto(ApiTokenDto apiToken)
    {
        ApiToken = apiToken;
    }
}
