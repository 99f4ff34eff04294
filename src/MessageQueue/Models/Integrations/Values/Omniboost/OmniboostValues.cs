/*
 * Holds two optional ids, ApiTokenId and WayOfPaymentId, both nullable and null after the empty
 * constructor.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Values.Omniboost;
public class OmniboostValues
{
    public OmniboostValues()
    {

    }

    public OmniboostValues(Guid? apiTokenId, Guid? wayOfPaymentId)
    {
        ApiTokenId = apiTokenId;
        WayOfPaymentId = wayOfPaymentId;
    }

    public Guid? ApiTokenId { get; set; }
    public Guid? WayOfPaymentId { get; set; }
}
