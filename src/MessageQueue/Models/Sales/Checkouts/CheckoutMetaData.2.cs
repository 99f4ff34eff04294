/*
 * Holds one metadata record for a checkout, with an optional item id, and keeps its payload as a
 * JSON string. The record travels over the message queue in protobuf form, and Newtonsoft builds
 * it through the marked constructor. MetaDataGroup says which integration group the record belongs
 * to.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checkouts;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks;
using Newtonsoft.Json;
using ProtoBuf;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
  [ProtoContract]
  public class CheckoutMetaData : IMessageQueueDto
  {
    [JsonConstructor]
    public CheckoutMetaData(Guid id, DateTime created, DateTime modified, Guid checkoutId, Guid? checkoutItemId, string metaDataType, string metadata, MetaDataGroups metaDataGroup)
    {
      Id = id;
      Created = created;
      Modified = modified;
      CheckoutId = checkoutId;
      CheckoutItemId = checkoutItemId;
      MetaDataType = metaDataType;
      Metadata = metadata;
      MetaDataGroup = metaDataGroup;
    }

    /// <summary>
    /// The private constructor is for protobuf-net, which creates the object first and then sets
    /// the tagged properties.
    /// </summary>
    private CheckoutMetaData() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }
    [ProtoMember(3)]
    public DateTime Modified { get; set; }
    [ProtoMember(4)]
    public Guid CheckoutId { get; set; }

    [ProtoMember(5)]
    public Guid? CheckoutItemId { get; set; }

    [ProtoMember(6)]
    public string MetaDataType { get; set; }

    [ProtoMember(7)]
    public string Metadata { get; set; }

    [ProtoMember(8)]
    public MetaDataGroups MetaDataGroup { get; set; }

    /// <summary>
    /// Deserialises Metadata again on every call, so edits to the returned object are not written
    /// back. T has to match the JSON that was stored, because MetaDataType is not checked here.
    /// </summary>
    public T GetMetaData<T>() where T : ICheckoutMetaData
    {
      return JsonConvert.DeserializeObject<T>(Metadata);
    }

    /// <summary>
    /// Version 1.1 marks this contract's current shape for queue consumers.
    /// </summary>
    public Version GetDtoVersion()
    {
      return new Version(1, 1);
    }
  }
}
