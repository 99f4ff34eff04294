/*
 * Settings holding a single secret key string, which is null until set.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Maitres;
public class MaitresSettings
{
    public string SecretKey { get; set; }
}
