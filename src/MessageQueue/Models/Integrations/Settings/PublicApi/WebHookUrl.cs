/*
 * Pairs a webhook address with its type; Url stays null until it is set.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.WebHooks;
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.PublicApi;

public class WebHookUrl
{
    public WebhookUrlTypes Type { get; set; }

    public string Url { get; set; }
}
