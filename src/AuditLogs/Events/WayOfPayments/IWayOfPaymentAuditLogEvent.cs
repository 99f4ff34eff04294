/*
 * Audit event for a way of payment, carrying its id, tenant, name and PaymentMethodTypes value on
 * top of the audit metadata.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.WayOfPayments;

public interface IWayOfPaymentAuditLogEvent : IAuditLogEvent
{
    Guid WayOfPaymentId { get; }
    Guid TenantId { get; }
    string PaymentMethodName { get; }
    PaymentMethodTypes PaymentMethodType { get; }
}
