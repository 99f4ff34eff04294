/*
 * Groups webhook URLs, integrator details, a product JSON template flag, email and SMS override
 * switches and an HMACSecret string. The empty constructor creates none of the nested objects, so
 * each stays null until assigned.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.PublicApi;
public class PublicApiSettings
{
    public List<WebHookUrl> WebhookUrls {  get; set; }
    public Integrator Integrator { get; set; }
    public bool UseProductJsonTemplate { get; set; }
    public EmailOverrideSettings EmailOverrideSettings { get; set; }
    public SmsOverrideSettings SmsOverrideSettings { get; set; }
    public string HMACSecret { get; set; }
    public PublicApiSettings()
    {
        
    }
}
