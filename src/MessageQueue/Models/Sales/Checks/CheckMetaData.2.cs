/*
 * Wraps one stored check metadata record, with an optional item id, whose payload is a JSON
 * string. It has read-only properties and no protobuf tags, so Newtonsoft fills it through the
 * marked constructor by matching parameter names. GetMetaData turns the payload into the requested
 * ICheckMetaData type, such as the JsonObjects CheckMetaData or GiftCardMetaData.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.GiftCards;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Wallets;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Wallets.Stammy;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Tickets;
using Newtonsoft.Json;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks
{
  public class CheckMetaData
  {
    [JsonConstructor]
    public CheckMetaData(Guid id, Guid checkId, Guid? checkItemId, string metadata)
    {
      Id = id;
      CheckId = checkId;
      CheckItemId = checkItemId;
      Metadata = metadata;
    }

    public Guid Id { get; }
    public Guid CheckId { get; }
    public Guid? CheckItemId { get; }
    public string Metadata { get; }

    public T GetMetaData<T>() where T : ICheckMetaData
    {
      return JsonConvert.DeserializeObject<T>(Metadata);
    }
  }
}
