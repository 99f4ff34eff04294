/*
 * Implements the IApiTokenArchiveRepository lookups of an ApiTokenDto by access token or by id.
 * Both throw NotImplementedException when called, before any Task exists, so callers get the
 * exception directly rather than from an awaited task.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Databases;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;

public class DefaultApiTokenArchiveRepository : IApiTokenArchiveRepository
{
    public Task<ApiTokenDto> GetByAccessTokenAsync(Guid accessToken, CancellationToken cancellationToken)
    {
        throw new NotImplementedException();
    }

    public Task<ApiTokenDto> GetByIdAsync(Guid id, CancellationToken cancellationToken)
    {
        throw new NotImplementedException();
    }
}
