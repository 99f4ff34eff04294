/*
 * Contract for initializing API tokens into a list and for looking up a token's DTO by its access
 * token, with a nullable result.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.ApiTokens;

public interface IApiTokenService
{
    public Task<List<ApiTokenDto>> InitializeAsync(CancellationToken cancellationToken);
    public Task<ApiTokenDto?> GetApiTokenAsync(Guid accessToken, CancellationToken cancellationToken);
}
