/*
 * Holds job retention settings on three levels: global delete ages, per-type Override entries, and
 * ExceptionOverride entries keyed by a string inside each override. Each level checks itself
 * through its own IsValid, and the global check does not look into Overrides.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;
using Serilog.Events;

namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public class BackgroundJobSettings
{
    public TimeSpan? DeleteOlderThan { get; set; }

    public TimeSpan? DeleteSuccessfulOlderThan { get; set; }

    public List<Override>? Overrides { get; set; }

    public Guid ShareLockId { get; set; }

    /// <summary>
    /// Only DeleteOlderThan is required; DeleteSuccessfulOlderThan, Overrides and ShareLockId may
    /// be left unset.
    /// </summary>
    public bool IsValid()
    {
        return this.DeleteOlderThan != null;
    }

    public class Override
    {
        public string TypeName { get; set; }

        public TimeSpan? DeleteOlderThan { get; set; }

        public TimeSpan? DeleteSuccessfulOlderThan { get; set; }

        public Dictionary<string, ExceptionOverride> Exceptions { get; set; }

        public bool IsValid()
        {
            if (this.TypeName.IsNullEmptyOrWhiteSpace())
            {
                return false;
            }

            // An override with a type name but no delete age and a null or empty Exceptions map
            // carries no setting, so it is rejected.
            if (this.DeleteOlderThan == null &&
                this.DeleteSuccessfulOlderThan == null &&
                (this.Exceptions == null || this.Exceptions.Count == 0))
            {
                return false;
            }

            return true;
        }
    }

    public class ExceptionOverride
    {
        public LogEventLevel? LogLevel { get; set; }

        public BackgroundJobState? TransitionState { get; set; }

        public TimeSpan? DeleteOlderThan { get; set; }

        public bool IsValid()
        {
            // An exception entry needs at least one of log level, transition state or delete age.
            if (this.LogLevel == null && this.TransitionState == null && this.DeleteOlderThan == null)
            {
                return false;
            }

            return true;
        }
    }
}
