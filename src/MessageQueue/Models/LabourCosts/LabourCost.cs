/*
 * Describes a labour cost for one outlet over a From–To span. It carries a Money amount, a
 * LabourCostTypes value, an optional external id, a cost group and a list of LabourCostBreak
 * entries. Both classes are protobuf-net contracts, so their ProtoMember numbers fix the wire
 * layout. Both report DTO version 2.1 and have a parameterless constructor for deserialization.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.LabourCosts
{
    [ProtoContract]
    public class LabourCost : IMessageQueueDto
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public Guid OutletId { get; set; }
        
        /// <summary>
        /// Nothing in this class checks that From is before To, or that the breaks fall inside the
        /// span.
        /// </summary>
        [ProtoMember(3)]
        public DateTime From { get; set; }

        [ProtoMember(4)]
        public DateTime To { get; set; }

        [ProtoMember(5)]
        public Money Cost { get; set; }

        [ProtoMember(6)]
        public LabourCostTypes LabourCostType { get; set; }

        [ProtoMember(7)]
        public string? ExternalId { get; set; }

        [ProtoMember(8)]
        public CostGroup CostGroup { get; set; }
        
        /// <summary>
        /// protobuf-net writes an empty list as no elements. The parameterless constructor creates
        /// no list, so a receiver can get null here instead of an empty list.
        /// </summary>
        [ProtoMember(9)]
        public List<LabourCostBreak> Breaks { get; set; }
        
        [ProtoMember(10)]
        public DateTime Created { get; set; }
        
        [ProtoMember(11)]
        public DateTime Modified { get; set; }

        public LabourCost(Guid id, Guid outletId, DateTime from, DateTime to, Money cost, LabourCostTypes labourCostType, string? externalId, CostGroup costGroup, List<LabourCostBreak> breaks, DateTime created, DateTime modified)
        {
            Id = id;
            OutletId = outletId;        
            From = from;
            To = to;
            Cost = cost;
            LabourCostType = labourCostType;
            ExternalId = externalId;
            CostGroup = costGroup;
            // The caller's list is stored by reference, not copied. Adding to or removing from it
            // after construction changes this DTO too.
            Breaks = breaks;
            Created = created;
            Modified = modified;
        }

        public LabourCost() {}

        public Version GetDtoVersion()
        {
            return new Version(2, 1);
        }
    }
    
    /// <summary>
    /// One break inside a labour cost, with its own id and timestamps. It is serialized as an
    /// element of LabourCost.Breaks, and it is also an IMessageQueueDto in its own right.
    /// </summary>
    [ProtoContract]
    public class LabourCostBreak : IMessageQueueDto
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }
        
        [ProtoMember(2)]
        public DateTime Start { get; set; }
        
        [ProtoMember(3)]
        public DateTime Stop { get; set; }
        
        /// <summary>
        /// Marks whether the break was scheduled. No other member here depends on this flag.
        /// </summary>
        [ProtoMember(4)]
        public bool IsScheduled { get; set; }
        
        [ProtoMember(5)]
        public DateTime Created { get; set; }
        
        [ProtoMember(6)]
        public DateTime Modified { get; set; }

        public LabourCostBreak(Guid id, DateTime start, DateTime stop, bool isScheduled, DateTime created, DateTime modified)
        {
            Id = id;
            Start = start;
            Stop = stop;
            IsScheduled = isScheduled;
            Created = created;
            Modified = modified;
        }

        public LabourCostBreak() {}

        public Version GetDtoVersion()
        {
            return new Version(2, 1);
        }
    }
}
