/*
 * Holds two strings, an external identifier and an external refund identifier, as metadata tagged
 * with the payment provider type. Values can be given at construction or set later through the
 * setter methods.
 */
using Newtonsoft.Json;
using System;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.PaymentProviders
{
    public class PaymentProviderMetadata : IMetadata
    {
        /// <summary>
        /// Newtonsoft.Json uses this constructor when deserializing, because the setters are
        /// private; it matches JSON property names to these parameter names.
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

        public PaymentProviderMetadata() { }

        public string ExternalIdentifier { get; private set; }
        public string ExternalRefundIdentifier { get; private set; }

        public void SetExternalIdentifier(string externalIdentifier)
        {
            ExternalIdentifier = externalIdentifier;
        }

        public void SetExternalRefundIdentifier(string externalRefundIdentifier)
        {
            // Unlike SetExternalIdentifier, a null argument is rejected here, so once set this
            // value cannot be cleared back to null.
            ExternalRefundIdentifier = externalRefundIdentifier ?? throw new ArgumentNullException(nameof(externalRefundIdentifier));
        }

        public override bool Equals(object obj)
        {
            if (obj is not PaymentProviderMetadata paymentProviderMetadata)
                return false;
            else
            {
                // The static string.Equals treats two nulls as equal, so two instances built with
                // the one-argument constructor and the same identifier compare equal.
                return string.Equals(paymentProviderMetadata.ExternalIdentifier, ExternalIdentifier)
                    && string.Equals(paymentProviderMetadata.ExternalRefundIdentifier, ExternalRefundIdentifier);
            }
        }

        public override int GetHashCode() => base.GetHashCode();

        public string GetMetadataType() => MetadataTypes.PaymentProvider;
    }
}
