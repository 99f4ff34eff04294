/*
 * Plain settings object holding only a merchant id string, with no protobuf attributes.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
public class AdyenSettings
{
    public AdyenSettings(string merchantId)
    {
        MerchantId = merchantId;
    }

    public AdyenSettings()
    {

    }

    public string MerchantId { get; set; }
}
