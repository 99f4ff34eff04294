/*
 * Repository for API token aggregates that adds a total count and offset/limit paged retrieval.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;

public interface IApiTokenRepository : IRepository<ApiToken>
{
    public Task<long> GetCountAsync(CancellationToken cancellationToken);
    public Task<List<ApiToken>> GetAllAsync(CancellationToken cancellationToken, int offset, int limit);
}
