/*
 * Records the result of a payment handled by an outside integration: the amount paid, an optional
 * tip, and the external reference and timestamp. All values are set once by the JSON constructor,
 * and no setters are exposed. Equals is not overridden, so two instances holding the same values
 * still compare unequal.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.IntegrationPayment;

public class IntegrationPaymentMetadata: IMetadata
{
    [JsonConstructor]
    public IntegrationPaymentMetadata(Money paymentAmount, Money tipAmount, string? externalReference, DateTime? externalTimeStamp)
    {
        PaymentAmount = paymentAmount;
        TipAmount = tipAmount;
        ExternalReference = externalReference;
        ExternalTimeStamp = externalTimeStamp;
    }

    public Money PaymentAmount { get; private set; }
    public Money? TipAmount { get; private set; }
    public string? ExternalReference { get; private set; }
    public DateTime? ExternalTimeStamp { get; private set; }
    
    public string GetMetadataType() => MetadataTypes.IntegrationPayment;
}
