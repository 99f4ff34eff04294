/*
 * Keeps the identifiers an outside payment provider gave a payment and, if it has one, its refund.
 * The three constructors create it with both identifiers, with one, or with neither; any
 * identifier not given stays null until a setter fills it.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.PaymentProviders;

public class PaymentProviderMetadata : IMetadata
{
    /// <summary>
    /// Marked for JSON reading, so both identifiers are restored together.
    /// </summary>
    [JsonConstructor]
    public PaymentProviderMetadata(string externalIdentifier, string externalRefundIdentifier)
    {
        ExternalIdentifier = externalIdentifier;
        ExternalRefundIdentifier = externalRefundIdentifier;
    }
    
    public PaymentProviderMetadata(string externalIdentifier)
    {
        ExternalIdentifier = externalIdentifier;
    }

    public PaymentProviderMetadata()
    {
    }

    public string ExternalIdentifier { get; private set; }

    public string ExternalRefundIdentifier { get; private set; }
    
    /// <summary>
    /// Accepts any value, including null, and overwrites the previous identifier.
    /// </summary>
    public void SetExternalIdentifier(string externalIdentifier)
    {
        ExternalIdentifier = externalIdentifier;
    }

    /// <summary>
    /// Unlike SetExternalIdentifier, this rejects null by throwing ArgumentNullException and leaves
    /// the old value in place.
    /// </summary>
    public void SetExternalRefundIdentifier(string externalRefundIdentifier)
    {
        ExternalRefundIdentifier = externalRefundIdentifier ?? throw new ArgumentNullException(nameof(externalRefundIdentifier));
    }

    /// <summary>
    /// Compares both identifiers ordinally; two nulls count as equal, so metadata without a refund
    /// identifier matches on the payment identifier alone.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is not PaymentProviderMetadata metadata)
        {
            return false;
        }

        return string.Equals(metadata.ExternalIdentifier, ExternalIdentifier) &&
               string.Equals(metadata.ExternalRefundIdentifier, ExternalRefundIdentifier);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public string GetMetadataType() => MetadataTypes.PaymentProvider;
}
