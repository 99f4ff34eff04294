/*
 * Holds named queue constants plus a validity check built from them, so any public constant added
 * here automatically becomes a valid queue name.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public static class BackgroundWorkerQueues
{
    public const string Default = "default";
        
    public const string Api = "api";
    public const string ApiLongRunning = "api-long-running";
    public const string ApiShortRunning = "api-short-running";
        
    public const string MessageQueue = "message-queue";
    public const string RecurringJobs = "recurring-jobs";
    public const string CriticalRecurringJobs = "critical-recurring-jobs";
    public const string CriticalScheduledJobs = "critical-scheduled-jobs";
    public const string IntegrationEvents = "integration-events";
    public const string IntegrationEventsLowPriority = "integration-events-low-prio";

    private static readonly List<string> _queueNames;

    static BackgroundWorkerQueues()
    {
        // Consts are public static fields, so this collects every constant's value; the private
        // _queueNames field is left out by the Public flag.
        _queueNames = typeof(BackgroundWorkerQueues)
                  .GetFields(System.Reflection.BindingFlags.Static |
                             System.Reflection.BindingFlags.Public |
                             System.Reflection.BindingFlags.FlattenHierarchy)
                  .Select(f => f.GetValue(null)!.ToString()!).ToList();
    }

    public static bool IsValid(string queueName)
    {
        // The match is exact and case-sensitive: "Default" is invalid while "default" is valid.
        return _queueNames.Contains(queueName);
    }
}
