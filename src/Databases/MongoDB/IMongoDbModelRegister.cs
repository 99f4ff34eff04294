/*
 * Declares registration of DTO types: persistent models with read-only and
 * collection-validation-skip flags, with or without a surrogate type, and view models for IDto
 * types.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  public interface IMongoDbModelRegister
  {
    Task<bool> RegisterLibraryModelAsync<T>(bool readOnly, bool skipCollectionValidation, CancellationToken cancellationToken) where T : IPersistentDto;
    Task<bool> RegisterLibraryModelAsync<T>(Type surrogateType, bool readOnly, bool skipCollectionValidation, CancellationToken cancellationToken) where T : IPersistentDto;
    Task<bool> RegisterViewModelAsync<T>(CancellationToken cancellationToken) where T : IDto;
  }
}
