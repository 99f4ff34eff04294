/*
 * Settings holding only a list of WebHookUrl entries; the list is null until assigned.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Omniboost;
public class OmniboostSettings
{
    public List<WebHookUrl> WebhookUrls { get; set; }
}
