/*
 * Holds background job settings: a retention age, per-type overrides and a shared lock id.
 * Validity depends on the retention age being set.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using SL = Serilog.Events.LogEventLevel;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers
{
    public class BackgroundJobSettings
    {
        public TimeSpan?             DeleteOlderThan { get; set; }
        public List<Override>        Overrides       { get; set; }
        public Guid                  ShareLockId     { get; set; }

        /// <summary>
        /// Overrides are not checked here; only DeleteOlderThan decides.
        /// </summary>
        public bool                  IsValid()       => DeleteOlderThan.HasValue;

        public class Override
        {
            public string                   TypeName        { get; set; }
            public TimeSpan?                DeleteOlderThan { get; set; }
            public Dictionary<string, SL>   LogLevels       { get; set; }

            public bool IsValid()
            {
                // Checked first, so a blank type name fails even when an age is set.
                if (TypeName.IsNullEmptyOrWhiteSpace())
                    return false;

                return DeleteOlderThan.HasValue;
            }
        }
    }

}
