/*
 * Holds the identifying numbers of a ticket: a group id, a required ticket number and optional
 * reference, serial and refund serial numbers, all set once through the constructor. It supports
 * both JSON and protobuf serialization, and equality and copying both work from the same five
 * values.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class Incremental : ValueObject<Incremental>
{
    #region Constructors

    /// <summary>
    /// JSON deserialization calls this constructor, matching parameter names to properties.
    /// </summary>
    [JsonConstructor]
    public Incremental(
        Guid ticketGroupId, 
        long ticketNumber, 
        long? referenceNumber, 
        long? serialNumber, 
        long? refundSerialNumber)
    {
        TicketGroupId = ticketGroupId;
        TicketNumber = ticketNumber;
        ReferenceNumber = referenceNumber;
        SerialNumber = serialNumber;
        RefundSerialNumber = refundSerialNumber;
    }
    // ReSharper disable once UnusedMember.Local
    // ReSharper disable once EmptyConstructor
    private Incremental() { }

    #endregion

    #region Properties
    
    /// <summary>
    /// Tags 1 to 5 identify fields in protobuf data, so renumbering them breaks reading data
    /// written earlier.
    /// </summary>
    [ProtoMember(1)]
    public Guid TicketGroupId { get; private set; } = Guid.Empty;

    [ProtoMember(2)]
    public long TicketNumber { get; private set; }
    
    [ProtoMember(3)]
    public long? ReferenceNumber { get; private set; }
    
    [ProtoMember(4)]
    public long? SerialNumber { get; private set; } 

    [ProtoMember(5)]
    public long? RefundSerialNumber { get; private set; } 

    #endregion

    #region Methods

    /// <summary>
    /// Passes all five values back through the public constructor, so the copy equals the original.
    /// </summary>
    public override Incremental CopyOf() { return new Incremental(TicketGroupId, TicketNumber, ReferenceNumber, SerialNumber, RefundSerialNumber); }

    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return TicketGroupId;
        yield return TicketNumber;
        yield return ReferenceNumber;
        yield return SerialNumber; 
        yield return RefundSerialNumber; 
    }
    
    #endregion
}
