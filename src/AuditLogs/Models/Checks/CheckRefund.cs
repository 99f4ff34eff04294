/*
 * Holds one check refund as an audit-log record that can be written both as JSON, through the
 * marked constructor, and as protobuf, through the numbered members.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;

[ProtoContract]
public class CheckRefund : IAuditLogDto, IDto
{
	[JsonConstructor]
    public CheckRefund(
        Guid id,
        Money amount,
        PaymentMethod paymentMethod,
        Money roundingAmount,
        Money tipAmount)
    {
        Id = id;
        Amount = amount;
        PaymentMethod = paymentMethod;
        RoundingAmount = roundingAmount;
        TipAmount = tipAmount;
    }

    /// <summary>
    /// Gives protobuf-net a parameterless constructor to create the object before it fills the
    /// private setters.
    /// </summary>
    private CheckRefund() { }

	/// <summary>
	/// Field numbers define the protobuf wire format, so changing them makes earlier serialized
	/// data read into the wrong properties.
	/// </summary>
	[ProtoMember(1)]
    public Guid Id { get; private set; }

	[ProtoMember(2)]
    public Money Amount { get; private set; }

	[ProtoMember(3)]
    public PaymentMethod PaymentMethod { get; private set; }

	[ProtoMember(4)]
    public Money RoundingAmount { get; private set; }

	[ProtoMember(5)]
    public Money TipAmount { get; private set; }
}
