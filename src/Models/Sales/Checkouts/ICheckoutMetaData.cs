/*
 * Contract for typed checkout payloads; MetaDataType names the concrete payload kind.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checkouts
{
  public interface ICheckoutMetaData
  {
    string MetaDataType { get; }
  }
}
