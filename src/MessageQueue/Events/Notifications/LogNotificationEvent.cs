using Weltetor.Wildcat.Domain.Abstractions.Enums;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Notifications;

/// <summary>
/// Queued event recording that a notification went out. Protobuf field numbers 1 to 7 are the wire
/// contract, so renumbering or reusing one breaks messages already queued.
/// </summary>
[ProtoContract]
public class LogNotificationEvent : BaseEvent
{
    /// <summary>
    /// Lets Newtonsoft.Json fill the private setters through this constructor when the event is
    /// read from JSON.
    /// </summary>
    [JsonConstructor]
    public LogNotificationEvent(Guid outletId, NotificationTypes type, DateTime sentAt, string recipient,
                                NotificationAggregateTypes aggregateType, Guid? aggregateId, Guid? customerId)
    {
        OutletId = outletId;
        Type = type;
        SentAt = sentAt;
        Recipient = recipient;
        AggregateType = aggregateType;
        AggregateId = aggregateId;
        CustomerId = customerId;
    }

    /// <summary>
    /// Parameterless constructor for protobuf-net, which creates the object and then sets the
    /// members itself.
    /// </summary>
    public LogNotificationEvent()
    {
    }

    /// <summary>
    ///     Gets the outlet to which the notification was sent.
    /// </summary>
    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    /// <summary>
    ///     Gets the type of notification that was sent.
    /// </summary>
    [ProtoMember(2)]
    public NotificationTypes Type { get; private set; }

    /// <summary>
    ///     Gets the date and time that the notification was sent.
    /// </summary>
    [ProtoMember(3)]
    public DateTime SentAt { get; private set; }

    /// <summary>
    ///     Gets the recipient of the notification.
    /// </summary>
    [ProtoMember(4)]
    public string Recipient { get; private set; }

    /// <summary>
    ///     Gets the aggregate type that the notification relates to, e.g. Order, Bill or Payment.
    /// </summary>
    [ProtoMember(5)]
    public NotificationAggregateTypes AggregateType { get; private set; }

    /// <summary>
    ///     Gets the ID of the aggregate that the notification relates to, e.g. OrderId, where AggregateType = Order.
    /// </summary>
    [ProtoMember(6)]
    public Guid? AggregateId { get; private set; }

    /// <summary>
    ///     Gets the ID of the customer that the notification relates to.
    /// </summary>
    [ProtoMember(7)]
    public Guid? CustomerId { get; private set; }

    /// <inheritdoc />
    public override Version GetDtoVersion()
    {
        // Raise this when the shape of the contract changes so consumers can tell old payloads
        // from new.
        return new Version(1, 0);
    }

    /// <inheritdoc />
    protected override IEnumerable<Version> GetSubVersions()
    {
        // No nested DTOs carry their own version here.
        return Enumerable.Empty<Version>();
    }
}
