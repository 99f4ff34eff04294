using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.ErrorCodes;

/// <summary>
/// Service for returning all errror codes
/// </summary>
public interface IErrorCodeService
{
    /// <summary>
    /// Returns all the flags where they are not error codes
    /// </summary>
    /// <returns>The error codes</returns>
    Task<List<ErrorCodeInfo>> GetErrorCodesAsync(CancellationToken cancellationToken);
}
