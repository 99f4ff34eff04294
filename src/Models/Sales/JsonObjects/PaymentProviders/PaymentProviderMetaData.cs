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
    /// Both identifiers are compared via Equals on obj's values, so either being null on obj
    /// throws.
    /// </summary>
    public override bool Equals(object obj)
    {
      var paymentProviderMetaData = obj as PaymentProviderMetaData;
      return paymentProviderMetaData != null && paymentProviderMetaData.ExternalIdentifier.Equals(ExternalIdentifier) && paymentProviderMetaData.ExternalRefundIdentifier.Equals(ExternalRefundIdentifier);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
