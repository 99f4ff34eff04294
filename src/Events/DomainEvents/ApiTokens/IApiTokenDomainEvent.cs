/*
 * Common contract for API token domain events, sent as MediatR notifications, whose snapshot can
 * be replaced.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents.ApiTokens;

public interface IApiTokenDomainEvent : IDomainEvent, INotification
{
    void SetDto(ApiTokenDto apiToken);
}
