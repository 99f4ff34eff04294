/*
 * Pairs a WebhookUrlTypes value with a URL; Url starts null despite null!, which only quiets the
 * compiler.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.WebHooks;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
public class WebHookUrl
{
    public WebhookUrlTypes Type { get; set; }
    public string Url { get; set; } = null!;
}
