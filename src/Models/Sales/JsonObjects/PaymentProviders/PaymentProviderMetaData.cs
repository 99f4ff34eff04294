using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.PaymentProviders
{
  public class PaymentProviderMetaData
  {
    /// <summary>
    /// Sets only the external identifier; the refund identifier stays null until assigned.
    /// </summary>
    public PaymentProviderMetaData(string externalIdentifier)
    {
      this.ExternalIdentifier = externalIdentifier;
    }

    public PaymentProviderMetaData() { }

    public string ExternalIdentifier { get; set; }

    public string ExternalRefundIdentifier { get; set; }

    /// <summary>
    /// Compares both identifiers ordinally; two nulls count as equal, so metadata without a refund
    /// identifier matches on the payment identifier alone.
    /// </summary>
    public override bool Equals(object obj)
    {
      var paymentProviderMetaData = obj as PaymentProviderMetaData;
      return paymentProviderMetaData != null && string.Equals(paymentProviderMetaData.ExternalIdentifier, ExternalIdentifier) && string.Equals(paymentProviderMetaData.ExternalRefundIdentifier, ExternalRefundIdentifier);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
