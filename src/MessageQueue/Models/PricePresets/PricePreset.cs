/*
 * Carries a tenant's price preset, with its weekly availability hours, as a message-queue DTO. The
 * full constructor copies each argument into a settable property and then derives SourceModified
 * from the timestamps. The parameterless constructors leave every property at its default so
 * values can be set one by one. GetDtoVersion reports the shape as version 1.0.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PricePresets
{
    public class PricePreset : IMessageQueueDto
    {
        public PricePreset(Guid id, DateTime created, DateTime modified, Guid tenantId, string name, OrderFormats orderFormats, ClientAppTypes clientAppTypes, bool showAsLabelInOrderApps, bool hasAvailabilityHours, IReadOnlyCollection<PricePresetAvailabilityHour> availabilityHours, DateTime? deleted)
        {
            Id = id;
            Created = created;
            Modified = modified;
            TenantId = tenantId;
            Name = name;
            OrderFormat = orderFormats;
            ClientTypes = clientAppTypes;
            ShowAsLabelInOrderApps = showAsLabelInOrderApps;
            HasAvailabilityHours = hasAvailabilityHours;
            AvailabilityHours = availabilityHours;
            Deleted = deleted;
            // This must run after Created, Modified and Deleted are assigned, because it reads
            // those properties. It is computed only here, so later changes through their setters
            // do not update it, and the parameterless constructor leaves it at default(DateTime).
            SourceModified = Created.MaxCoalesceUtcNow(Modified, Deleted);
        }

        public PricePreset()
        {

        }

        public Guid Id { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
        public Guid TenantId { get; set; }
        public string Name { get; set; }
        public OrderFormats OrderFormat { get; set; }
        public ClientAppTypes ClientTypes { get; set; }
        public bool ShowAsLabelInOrderApps { get; set; }
        /// <summary>
        /// This flag is stored as passed and is never checked against the contents of
        /// AvailabilityHours.
        /// </summary>
        public bool HasAvailabilityHours { get; set; }
        public IReadOnlyCollection<PricePresetAvailabilityHour> AvailabilityHours { get; set; }
        public DateTime? Deleted { get; set; }


        public DateTime SourceModified { get; set; }

        /// <summary>
        /// Returns a new Version(1, 0) on every call, whatever the instance holds.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }

    /// <summary>
    /// One weekly slot, made of a day of the week paired with a TimePeriod, as held in
    /// PricePreset.AvailabilityHours.
    /// </summary>
    public class PricePresetAvailabilityHour
    {
        public PricePresetAvailabilityHour(DayOfWeekTypes dayOfWeek, TimePeriod timePeriod)
        {
            DayOfWeek = dayOfWeek;
            TimePeriod = timePeriod;
        }

        public PricePresetAvailabilityHour()
        {

        }

        public DayOfWeekTypes DayOfWeek { get; set; }
        public TimePeriod TimePeriod { get; set; }
    }
}
