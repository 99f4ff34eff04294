/*
 * No-op token service: GetApiTokenAsync yields null for any access token, and InitializeAsync
 * yields a new empty list.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.ApiTokens;

public class DefaultApiTokenService : IApiTokenService
{
    public async Task<ApiTokenDto?> GetApiTokenAsync(Guid accessToken, CancellationToken cancellationToken)
    {
        // Awaiting a completed task only satisfies the async signature; the method finishes
        // synchronously.
        await Task.CompletedTask;
        return default;
    }

    public async Task<List<ApiTokenDto>> InitializeAsync(CancellationToken cancellationToken)
    {
        await Task.CompletedTask;
        return new List<ApiTokenDto>();
    }
}
