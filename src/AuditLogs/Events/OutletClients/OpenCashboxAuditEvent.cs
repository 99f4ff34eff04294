/*
 * Immutable audit event for a cashbox open on a point of sale, readable through the same
 * ICashboxStatusAuditLogEvent members as the close event. Unlike the close event, its user and
 * local time are nullable, and it records whether the cashbox was opened manually.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.OutletClients
{
    public class OpenCashboxAuditEvent
        : ICashboxStatusAuditLogEvent
    {
        /// <summary>
        /// The serialized local-time key here is LocalTimestamp, spelled differently from the close
        /// event's LocalTimeStamp. Code that handles both events as JSON must accept both
        /// spellings.
        /// </summary>
        [JsonConstructor]
        public OpenCashboxAuditEvent(
            Guid outletId,
            Guid posId,
            string posName,
            Guid? userId,
            DateTime timeStamp,
            DateTime? localTimestamp,
            bool hasManuallyOpened,
            AuditLogMetadata auditLogMetaData,
            CashBoxActionTypes actionType)
        {
            OutletId = outletId;
            PosId = posId;
            PosName = posName;
            UserId = userId;
            TimeStamp = timeStamp;
            LocalTimestamp = localTimestamp;
            AuditLogMetadata = auditLogMetaData;
            HasManuallyOpened = hasManuallyOpened;
            ActionType = actionType;
        }

        public Guid OutletId { get; }

        public Guid PosId { get; }

        public string PosName { get; }

        public Guid? UserId { get; }

        public DateTime TimeStamp { get; }

        public DateTime? LocalTimestamp { get; }

        public bool HasManuallyOpened { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public CashBoxActionTypes ActionType { get; }

        Guid ICashboxStatusAuditLogEvent.ClientId => PosId;

        string ICashboxStatusAuditLogEvent.ClientName => PosName;

        /// <summary>
        /// A null UserId passes straight through, so TenantUserId can be null for opens recorded
        /// without a user.
        /// </summary>
        Guid? ICashboxStatusAuditLogEvent.TenantUserId => UserId;

        DateTime ICashboxStatusAuditLogEvent.Timestamp => TimeStamp;

        /// <summary>
        /// Returns a new 1.0 Version on each call, the same value the close event reports.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
