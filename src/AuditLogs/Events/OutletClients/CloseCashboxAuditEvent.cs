/*
 * Immutable audit event for a cashbox close on a point of sale. It is built once through its
 * constructor, which Newtonsoft.Json also uses when reading it back, and its values sit in
 * get-only properties. It maps its POS and user fields onto the shared ICashboxStatusAuditLogEvent
 * members, so code that reads that interface needs no knowledge of the concrete type.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.OutletClients
{
    public class CloseCashboxAuditEvent
        : ICashboxStatusAuditLogEvent
    {
        /// <summary>
        /// Json.NET fills these parameters by matching them to property names, ignoring case. Since
        /// no property has a setter, renaming a parameter so it stops matching would leave that
        /// value at its default after deserialization.
        /// </summary>
        [JsonConstructor]
        public CloseCashboxAuditEvent(
            Guid outletId,
            Guid posId,
            string posName,
            Guid userId,
            DateTime timeStamp,
            DateTime localTimeStamp,
            AuditLogMetadata auditLogMetaData,
            CashBoxActionTypes actionType)
        {
            OutletId = outletId;
            PosId = posId;
            PosName = posName;
            UserId = userId;
            AuditLogMetadata = auditLogMetaData;
            TimeStamp = timeStamp;
            LocalTimeStamp = localTimeStamp;
            ActionType = actionType;
        }

        public Guid OutletId { get; }

        public Guid PosId { get; }

        public string PosName { get; }

        public Guid UserId { get; }

        public DateTime TimeStamp { get; }

        public DateTime LocalTimeStamp { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public CashBoxActionTypes ActionType { get; }

        Guid ICashboxStatusAuditLogEvent.ClientId => PosId;

        string ICashboxStatusAuditLogEvent.ClientName => PosName;

        /// <summary>
        /// UserId is a non-nullable Guid here, so through the interface a close event always
        /// carries a value, unlike the open event.
        /// </summary>
        Guid? ICashboxStatusAuditLogEvent.TenantUserId => UserId;

        DateTime ICashboxStatusAuditLogEvent.Timestamp => TimeStamp;

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
