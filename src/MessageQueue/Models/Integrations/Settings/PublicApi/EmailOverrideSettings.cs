/*
 * Three independent switches, one for each email kind named in the properties, all false after the
 * empty constructor; PublicApiSettings holds one instance.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.PublicApi;
public class EmailOverrideSettings
{
    public bool OverrideOrderReceiptEmail { get; set; }
    public bool OverrideOrderReceiptCopyEmail { get; set; }
    public bool OverrideRefundSuccessEmail { get; set; }

    public EmailOverrideSettings()
    {
        
    }
}
