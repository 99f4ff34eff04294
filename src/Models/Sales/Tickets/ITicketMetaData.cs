/*
 * Contract for typed ticket payloads, each naming its own kind through MetaDataType.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Tickets
{
  public interface ITicketMetaData
  {
    string MetaDataType { get; }
  }
}
