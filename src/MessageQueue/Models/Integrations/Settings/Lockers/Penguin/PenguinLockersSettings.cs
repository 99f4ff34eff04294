/*
 * Settings holding a single API key string, which is null until set.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Lockers.Penguin;
public class PenguinLockersSettings
{
    public string ApiKey { get; set; }
}
