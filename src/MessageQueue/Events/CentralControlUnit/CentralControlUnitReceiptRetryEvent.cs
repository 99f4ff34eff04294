/*
 * Describes one receipt to retry for one payment on one check, sent as a protobuf event derived
 * from BaseEvent. The full constructor sets all seven fields. The empty constructor leaves them at
 * their defaults so protobuf-net can create the object before filling it. The event reports DTO
 * version 1.0 and has no sub-versions.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.CentralControlUnit;

[ProtoContract]
public class CentralControlUnitReceiptRetryEvent : BaseEvent
{
  public CentralControlUnitReceiptRetryEvent() { }

  public CentralControlUnitReceiptRetryEvent(Guid tenantId, Guid outletId, Guid clientId, ReceiptType receiptType, long serialNumber, Guid checkId, Guid checkPaymentId)
  {
    TenantId = tenantId;
    OutletId = outletId;
    ClientId = clientId;
    ReceiptType = receiptType;
    SerialNumber = serialNumber;
    CheckId = checkId;
    CheckPaymentId = checkPaymentId;
  }

  /// <summary>
  /// Tags 1 to 7 identify the fields on the wire, so renumbering them stops earlier messages from
  /// reading back correctly.
  /// </summary>
  [ProtoMember(1)]
  public Guid TenantId { get; set; }

  [ProtoMember(2)]
  public Guid OutletId { get; set; }

  [ProtoMember(3)]
  public Guid ClientId { get; set; }

  [ProtoMember(4)]
  public ReceiptType ReceiptType { get; set; }

  [ProtoMember(5)]
  public Int64 SerialNumber { get; set; }

  [ProtoMember(6)]
  public Guid CheckId { get; set; }

  [ProtoMember(7)]
  public Guid CheckPaymentId { get; set; }

  public override Version GetDtoVersion()
  {
    return new Version(1, 0);
  }

  protected override IEnumerable<Version> GetSubVersions()
  {
    return Enumerable.Empty<Version>();
  }
}
