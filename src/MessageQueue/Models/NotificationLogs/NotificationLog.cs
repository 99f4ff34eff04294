using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.NotificationLogs
{
  /// <summary>
  /// Queue DTO for a sent notification; tags 1 to 10 fix the wire layout.
  /// </summary>
  [ProtoContract]
  public class NotificationLog : IMessageQueueDto
  {
    /// <summary>
    /// All fields are set through this constructor; the parameterless one is for deserialisers.
    /// </summary>
    public NotificationLog(Guid id, DateTime created, DateTime modified, Guid outletId, DateTime sentAt, NotificationTypes type, string recipient, NotificationAggregateTypes aggregateType, Guid? aggregateId, Guid? customerId)
    {
      Id = id;
      Created = created;
      Modified = modified;
      OutletId = outletId;
      SentAt = sentAt;
      Type = type;
      Recipient = recipient;
      AggregateType = aggregateType;
      AggregateId = aggregateId;
      CustomerId = customerId;
    }

    public NotificationLog() { }

    /// <summary>
    /// Gets or sets id.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or sets created.
    /// </summary>
    [ProtoMember(2)]
    public DateTime Created { get; set; }

    /// <summary>
    /// Gets or sets modified.
    /// </summary>
    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    /// <summary>
    /// Gets or sets outletId.
    /// </summary>
    [ProtoMember(4)]
    public Guid OutletId { get; set; }

    /// <summary>
    /// Gets or sets timestamp.
    /// </summary>
    [ProtoMember(5)]
    public DateTime SentAt { get; set; }

    /// <summary>
    /// Gets or sets type.
    /// </summary>
    [ProtoMember(6)]
    public NotificationTypes Type { get; set; }

    /// <summary>
    /// Gets or sets recipient.
    /// </summary>
    [ProtoMember(7)]
    public string Recipient { get; set; }

    /// <summary>
    ///  Gets or sets aggregateType.
    /// </summary>
    [ProtoMember(8)]
    public NotificationAggregateTypes AggregateType { get; set; }

    /// <summary>
    ///  Gets or sets aggregateId.
    /// </summary>
    [ProtoMember(9)]
    public Guid? AggregateId { get; set; }

    /// <summary>
    /// Gets or sets the CustomerId.
    /// </summary>
    [ProtoMember(10)]
    public Guid? CustomerId { get; set; }

    /// <summary>
    /// Get the DTO Version.
    /// </summary>
    /// <returns>Version.</returns>
    public Version GetDtoVersion()
    {
      // Bump this when the contract changes so consumers can tell the layouts apart.
      return new Version(1, 0);
    }
  }
}
