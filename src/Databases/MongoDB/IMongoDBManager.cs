/*
 * Declares the entry point that opens MongoDB connections and exposes the register used to add DTO
 * models.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases.MongoDB
{
  public interface IMongoDBManager
  {
    Task<IMongoDBConnection> OpenConnectionAsync(CancellationToken cancellationToken);
    IMongoDbModelRegister GetModelRegister();
  }
}
