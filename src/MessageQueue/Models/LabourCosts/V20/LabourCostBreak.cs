/*
 * Holds one break within a labour cost as its own version 2.0 message-queue DTO, with Start and
 * Stop times and whether the break was scheduled.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Serilog;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.LabourCosts.V20
{
    public class LabourCostBreak : IMessageQueueDto
    {
        /// <summary>
        /// SourceModified is not set here and stays DateTime.MinValue until assigned through its
        /// setter.
        /// </summary>
        public LabourCostBreak(DateTime start, DateTime stop, bool isScheduled)
        {
            Start = start;
            Stop = stop;
            IsScheduled = isScheduled;
        }

        public LabourCostBreak(){}

        public DateTime Start { get; set; }
        public DateTime Stop { get; set; }
        public bool IsScheduled { get; set; }
        public DateTime SourceModified { get; set; }
        public Version GetDtoVersion()
        {
            return new Version(2, 0);
        }
    }
}
