/*
 * Holds a venue id, a merchant id and a merchant key as strings, all null until set.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Wolt;
public class WoltSettings
{
    public string VenueId { get; set; }
    public string MerchantId { get; set; }
    public string MerchantKey { get; set; }
    public WoltSettings()
    {

    }

}
