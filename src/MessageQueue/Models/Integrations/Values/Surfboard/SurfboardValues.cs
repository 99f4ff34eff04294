/*
 * Holds four strings: merchant id, WebKybUrl, application status and store id. ApplicationStatus
 * is free text rather than an enum, so any value is accepted.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Values.Surfboard;
public class SurfboardValues
{
    public SurfboardValues(string merchantId, string webKybUrl, string applicationStatus, string storeId)
    {
        MerchantId = merchantId;
        WebKybUrl = webKybUrl;
        ApplicationStatus = applicationStatus;
        StoreId = storeId;
    }
    public SurfboardValues () { }

    public string MerchantId { get; set; }
    public string WebKybUrl { get; set; }
    public string ApplicationStatus { get; set; }
    public string StoreId { get; set; }
}
