/*
 * Two API token read interfaces, each returning a nullable DTO by id or by access-token Guid; the
 * query interface also lists items and is marked obsolete, so any use of it raises a build warning
 * pointing to the archive repository.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Queries;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;

public interface IApiTokenArchiveRepository : IArchiveRepository<ApiTokenDto>
{
    Task<ApiTokenDto?> GetByIdAsync(Guid id, CancellationToken cancellationToken);
    Task<ApiTokenDto?> GetByAccessTokenAsync(Guid accessToken, CancellationToken cancellationToken);
}

[Obsolete("Use IApiTokenArchiveRepository instead")]
public interface IApiTokenQuery : IQuery
{
    Task<ApiTokenDto?> GetByIdAsync(Guid id, CancellationToken cancellationToken);
    Task<ApiTokenDto?> GetByAccessTokenAsync(Guid accessToken, CancellationToken cancellationToken);
    Task<List<ApiTokenQueryItem>> GetListAsync(CancellationToken cancellationToken);
}
