/*
 * Records an update to a way of payment for one tenant. It lists the outlets involved and keeps
 * the payment method name and type both before and after the change, plus audit metadata and
 * source modification time. Unlike the product events, it stores ids and plain values instead of
 * model snapshots.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.WayOfPayments
{
    public class WayOfPaymentUpdatedAuditLogEvent : IWayOfPaymentAuditLogEvent
    {
        [JsonConstructor]
        public WayOfPaymentUpdatedAuditLogEvent(Guid wayOfPaymentId,
            Guid tenantId,
            IReadOnlyCollection<Guid> outletIds,
            string oldPaymentMethodName,
            PaymentMethodTypes oldPaymentMethodType,
            string paymentMethodName,
            PaymentMethodTypes paymentMethodType,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            WayOfPaymentId = wayOfPaymentId;
            TenantId = tenantId;
            // The collection is stored by reference; the read-only interface limits this event's
            // callers but does not stop the original owner from changing its contents.
            OutletIds = outletIds;
            OldPaymentMethodName = oldPaymentMethodName;
            OldPaymentMethodType = oldPaymentMethodType;
            PaymentMethodName = paymentMethodName;
            PaymentMethodType = paymentMethodType;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Guid WayOfPaymentId { get; }

        public Guid TenantId { get; }

        public IReadOnlyCollection<Guid> OutletIds { get; }

        /// <summary>
        /// Old and new values are both stored, since there is no snapshot to derive the current
        /// values from.
        /// </summary>
        public string OldPaymentMethodName { get; }

        public PaymentMethodTypes OldPaymentMethodType { get; }

        public string PaymentMethodName { get; }

        public PaymentMethodTypes PaymentMethodType { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
