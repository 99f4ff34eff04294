using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Notifications;

/// <summary>
/// Queued request to send one SMS. Each ProtoMember number is fixed on the wire and must not be
/// reused or changed.
/// </summary>
[ProtoContract]
public class SendSmsEvent : BaseEvent
{
    /// <summary>
    /// Used by Newtonsoft.Json so the private setters get their values from JSON.
    /// </summary>
    [JsonConstructor]
    public SendSmsEvent(Guid outletId, NotificationAggregateTypes aggregateType, Guid? aggregateId, Guid? customerId,
                        TelephoneNumber telephoneNumber, string messageBody, string senderName)
    {
        OutletId = outletId;
        AggregateType = aggregateType;
        AggregateId = aggregateId;
        CustomerId = customerId;
        TelephoneNumber = telephoneNumber;
        MessageBody = messageBody;
        SenderName = senderName;
    }

    /// <summary>
    /// Needed by protobuf-net, which builds the object first and then sets the members.
    /// </summary>
    public SendSmsEvent()
    {
    }

    /// <summary>
    /// The outlet on whose behalf the message is sent.
    /// </summary>
    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    /// <summary>
    ///     Gets the aggregate type that the notification relates to, e.g. Order, Bill or Payment.
    /// </summary>
    [ProtoMember(2)]
    public NotificationAggregateTypes AggregateType { get; private set; }

    /// <summary>
    ///     Gets the ID of the aggregate that the notification relates to, e.g. OrderId, where AggregateType = Order.
    /// </summary>
    [ProtoMember(3)]
    public Guid? AggregateId { get; private set; }

    /// <summary>
    ///     Gets the ID of the customer
    /// </summary>
    [ProtoMember(4)]
    public Guid? CustomerId { get; private set; }

    /// <summary>
    ///     Gets the telephone number that will receive the SMS message
    /// </summary>
    [ProtoMember(5)]
    public TelephoneNumber TelephoneNumber { get; private set; }

    /// <summary>
    ///     Gets the body of the SMS message
    /// </summary>
    [ProtoMember(6)]
    public string MessageBody { get; private set; }

    /// <summary>
    ///     Gets the sender name
    /// </summary>
    [ProtoMember(7)]
    public string SenderName { get; private set; }

    /// <inheritdoc />
    public override Version GetDtoVersion()
    {
        // Bump when the serialized shape changes.
        return new Version(1, 0);
    }

    /// <inheritdoc />
    protected override IEnumerable<Version> GetSubVersions()
    {
        // No nested versioned types, not even TelephoneNumber.
        return Enumerable.Empty<Version>();
    }
}
