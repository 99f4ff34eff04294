/*
 * Holds failbox cleanup configuration: a default DeleteOlderThan retention, optional per-type
 * overrides that carry their own retention and log levels keyed by string, and a ShareLockId. Each
 * level exposes its own IsValid check.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Serilog.Events;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Failboxes
{
    public class FailboxSettings
    {
        public TimeSpan? DeleteOlderThan { get; set; }

        public List<Override> Overrides { get; set; }

        public Guid ShareLockId { get; set; }

        /// <summary>
        /// Returns false only when DeleteOlderThan is null; Overrides and ShareLockId are not
        /// examined here.
        /// </summary>
        public bool IsValid()
        {
            if (DeleteOlderThan == null)
                return false;

            return true;
        }

        public class Override
        {
            public string FailboxTypeName { get; set; }

            public TimeSpan? DeleteOlderThan { get; set; }

            public Dictionary<string, LogEventLevel> LogLevels { get; set; }

            /// <summary>
            /// An override fails when its type name is null, empty or whitespace, or when its
            /// DeleteOlderThan is null; LogLevels is never checked.
            /// </summary>
            public bool IsValid()
            {
                if (FailboxTypeName.IsNullEmptyOrWhiteSpace())
                    return false;

                if (DeleteOlderThan == null)
                    return false;


                return true;
            }
            
        }
    }
}
