/*
 * Wraps one stored order metadata record, with an optional item id and a type label, whose payload
 * is a JSON string.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders;
using Newtonsoft.Json;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders
{
  public class OrderMetaData
  {
    [JsonConstructor]
    public OrderMetaData(Guid id, Guid orderId, Guid? orderItemId, string metadata, string metaDataType)
    {
      Id = id;
      OrderId = orderId;
      OrderItemId = orderItemId;
      Metadata = metadata;
      MetaDataType = metaDataType;
    }

    public Guid Id { get; }
    public Guid OrderId { get; }
    public Guid? OrderItemId { get; }
    public string Metadata { get; }
    public string MetaDataType { get; }

    public T GetMetaData<T>() where T : IOrderMetaData
    {
      // Null, empty or whitespace-only Metadata returns default(T), which is null for class
      // payloads, and the string never reaches the deserialiser.
      if (string.IsNullOrWhiteSpace(Metadata))
      {
        return default(T);
      }

      return JsonConvert.DeserializeObject<T>(Metadata);
    }
  }
}
