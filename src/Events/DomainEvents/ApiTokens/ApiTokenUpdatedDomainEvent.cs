/*
 * Holds two snapshots of an API token: ApiToken keeps the state passed at construction, while
 * SetDto fills UpdatedApiToken, which stays null until SetDto is first called.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents.ApiTokens;

public class ApiTokenUpdatedDomainEvent : IApiTokenDomainEvent
{
    public ApiTokenUpdatedDomainEvent(ApiTokenDto apiToken)
    {
        ApiToken = apiToken;
    }

    public ApiTokenDto ApiToken { get; private set; }
    public ApiTokenDto UpdatedApiToken { get; private set; } = null!;

    public void SetDto(ApiTokenDto apiToken)
    {
        UpdatedApiToken = apiToken;
    }
}
