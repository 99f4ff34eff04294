/*
 * A single switch, OverrideCheckoutStatusSMS, false until set; PublicApiSettings holds one
 * instance.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.PublicApi;
public class SmsOverrideSettings
{
    public bool OverrideCheckoutStatusSMS { get; set; }
    public SmsOverrideSettings()
    {
        
    }
}
