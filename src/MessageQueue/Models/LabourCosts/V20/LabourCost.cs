/*
 * Carries one labour cost record for an outlet over a From to To span as a version 2.0
 * message-queue DTO, with its cost, type, optional tenant user, external id, cost group and
 * breaks. Values come either through the full constructor or through the empty constructor and
 * public setters. Nothing is checked, so a To before From, a null list or null strings pass
 * through unchanged.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.LabourCosts.V20
{
    public class LabourCost : IMessageQueueDto
    {
        public LabourCost(Guid id, Guid outletId, DateTime @from, DateTime to, Money cost,
            LabourCostTypes labourCostType, Guid? tenantUserId, string externalId,
            CostGroup costGroup, List<LabourCostBreak> breaks, DateTime sourceModified)
        {
            Id = id;
            OutletId = outletId;
            From = @from;
            To = to;
            Cost = cost;
            LabourCostType = labourCostType;
            TenantUserId = tenantUserId;
            ExternalId = externalId;
            CostGroup = costGroup;
            // The caller's list is stored by reference, so later changes to that list show through
            // Breaks.
            Breaks = breaks;
            SourceModified = sourceModified;
        }

        public LabourCost() {}

        public Guid Id { get; set; }
        public Guid OutletId { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public Money Cost { get; set; }
        public LabourCostTypes LabourCostType { get; set; }
        public Guid? TenantUserId { get; set; }
        public string ExternalId { get; set; }
        public CostGroup CostGroup { get; set; }
        public List<LabourCostBreak> Breaks { get; set; }
        public DateTime SourceModified { get; set; }
        /// <summary>
        /// Builds a new Version 2.0 on every call.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(2, 0);
        }
    }
}
