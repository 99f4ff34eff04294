/*
 * Keeps the full API token list in memory for ten minutes and looks tokens up by their access
 * GUID. On a cache miss, a lookup reloads every token from the query and caches the fresh list
 * before searching it.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Microsoft.Extensions.Caching.Memory;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.ApiTokens;

public class ApiTokenService : IApiTokenService
{
	private readonly IApiTokenQuery _apiTokenQuery;
	private readonly IMemoryCache _memoryCache;
	private readonly string _memCacheKey = "apiTokens";
	
	public ApiTokenService(IApiTokenQuery apiTokenQuery, IMemoryCache memoryCache)
	{
		_apiTokenQuery = apiTokenQuery;
		_memoryCache = memoryCache;
	}
	
	public async Task<List<ApiTokenDto>> InitializeAsync(CancellationToken cancellationToken)
	{
		var table = await _apiTokenQuery.GetListAsync(cancellationToken);
		
		var apiTokens = new List<ApiTokenDto>();
		foreach (var i in table)
			apiTokens.Add(i.CreateDto());

		try
		{
			await _semaphoreLock.WaitAsync(cancellationToken);
			// The expiry is absolute, so the next lookup after ten minutes reloads the list even
			// if it was read constantly.
			_memoryCache.Set(_memCacheKey, apiTokens, DateTimeOffset.Now.AddMinutes(10));
		}
		finally
		{
			try
			{
				_semaphoreLock.Release();
			}
			catch (SemaphoreFullException) { }    
		}
		
		return apiTokens;
	}

	public async Task<ApiTokenDto?> GetApiTokenAsync(Guid accessToken, CancellationToken cancellationToken)
	{
		// A hit whose cached list is null returns null without reloading.
		if (_memoryCache.TryGetValue(_memCacheKey, out List<ApiTokenDto>? dtos))
			return dtos?.FirstOrDefault(i => i.AccessToken == accessToken);
		
		dtos = await InitializeAsync(cancellationToken);
		return dtos.FirstOrDefault(a => a.AccessToken == accessToken);
	}
	
	/// <summary>
	/// Static, so the one-slot lock is shared by every instance of the service.
	/// </summary>
	private static readonly SemaphoreSlim _semaphoreLock = new(1, 1);
}
