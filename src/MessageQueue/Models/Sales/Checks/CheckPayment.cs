using System;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;

/// <summary>
/// Model for payments of a check
/// </summary>
public class CheckPayment {
    /// <summary>
    /// Represents the payment attached to a check
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="created">Created</param>
    /// <param name="modified">Modified</param>
    /// <param name="paymentType">The payment type</param>
    /// <param name="paymentMethod">The payment method, used to specify PS type</param>
    /// <param name="amount">Amount of the payment</param>
    /// <param name="cashBackAmount">Cash back amount if paid a bit more to get change back</param>
    /// <param name="roundingAmount">Changed rounding amount</param>
    /// <param name="tipAmount">Tips added to this payment</param>
    /// <param name="externalReference">External reference from PS</param>
    /// <param name="externalIdentifier">Payment identifier from Payment terminal - for example miura</param>
    /// <param name="externalTimeStamp">Possible timestamp coming from payment service provider</param>
    /// <param name="terminalId">Id of the client that originated the payment</param>
    /// <param name="clientId">Client that initiated this payment event</param>
    /// <param name="tenantUserId">User that created this payment pre-transcation</param>
    /// <param name="centralControlUnitSerial">CCU serial number</param>
    /// <param name="invoiceReferenceNote">Possibility to attach custom reference note for invoice payment</param>
    /// <param name="isRefund">True if this payment's amount is a refund</param>
    /// <param name="mewsInfo">Mews PS properties</param>
    public CheckPayment(Guid id, DateTime created, DateTime modified, PaymentTypes paymentType, PaymentMethod paymentMethod, Money amount, Money cashBackAmount, Money roundingAmount, Money tipAmount, string externalReference, string externalIdentifier, DateTime? externalTimeStamp, Guid? terminalId, Guid clientId, Guid tenantUserId, string centralControlUnitSerial, string invoiceReferenceNote, bool isRefund, CheckPaymentMewsInfo mewsInfo) {
        // Every field is stored as given. Amount, CashBackAmount, RoundingAmount and TipAmount are
        // kept separate and are not summed or cross-checked here.
        Id = id;
        Created = created;
        Modified = modified;
        PaymentType = paymentType;
        PaymentMethod = paymentMethod;
        // Amount is not negated for refunds. IsRefund carries the direction, so consumers must
        // apply it themselves.
        Amount = amount;
        CashBackAmount = cashBackAmount;
        RoundingAmount = roundingAmount;
        TipAmount = tipAmount;
        ExternalReference = externalReference;
        ExternalIdentifier = externalIdentifier;
        ExternalTimeStamp = externalTimeStamp;
        // TerminalId is optional, but ClientId is required, so a payment always names a client
        // even when no terminal is recorded.
        TerminalId = terminalId;
        ClientId = clientId;
        TenantUserId = tenantUserId;
        // CentralControlUnitSerial and the external fields may be null. They are filled only when
        // a provider or device supplies them.
        CentralControlUnitSerial = centralControlUnitSerial;
        InvoiceReferenceNote = invoiceReferenceNote;
        IsRefund = isRefund;
        // MewsInfo is null for payments that do not go through that integration. Check for null
        // before reading hotel-room data.
        MewsInfo = mewsInfo;
    }
    
    /// <summary>
    /// Represents the payment attached to a check
    /// </summary>
    public CheckPayment() {
        
    }
    
    /// <summary>
    /// Id
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Created
    /// </summary>
    public DateTime Created { get; set; }

    /// <summary>
    /// Modified
    /// </summary>
    public DateTime Modified { get; set; }

    /// <summary>
    /// The payment type
    /// </summary>
    public PaymentTypes PaymentType { get; set; }
    
    /// <summary>
    /// The payment method, used to specify PS type
    /// </summary>
    public PaymentMethod PaymentMethod { get; set; }

    /// <summary>
    /// Amount of the payment
    /// </summary>
    public Money Amount { get; set; }
    
    /// <summary>
    /// Cash back amount if paid a bit more to get change back
    /// </summary>
    public Money CashBackAmount { get; set; }

    /// <summary>
    /// Changed rounding amount
    /// </summary>
    public Money RoundingAmount { get; set; }
    
    /// <summary>
    /// Tips added to this payment
    /// </summary>
    public Money TipAmount { get; set; }

    /// <summary>
    /// External reference from PS
    /// </summary>
    public string ExternalReference { get; set; }
    
    /// <summary>
    /// Payment identifier from Payment terminal - for example miura
    /// </summary>
    public string ExternalIdentifier { get; set; }
    
    /// <summary>
    /// Possible timestamp coming from payment service provider
    /// </summary>
    public DateTime? ExternalTimeStamp { get; set; }

    /// <summary>
    /// Id of the client that originated the payment
    /// </summary>
    public Guid? TerminalId { get; set; }

    /// <summary>
    /// Client that initiated this payment event
    /// </summary>
    public Guid ClientId { get; set; }
    
    /// <summary>
    /// User that created this payment pre-transcation
    /// </summary>
    public Guid TenantUserId { get; set; }

    /// <summary>
    /// CCU serial number
    /// </summary>
    public string CentralControlUnitSerial { get; set; }
    
    /// <summary>
    /// Possibility to attach custom reference note for invoice payment
    /// </summary>
    public string InvoiceReferenceNote { get; set; }

    /// <summary>
    /// True if this payment's amount is a refund
    /// </summary>
    public bool IsRefund { get; set; }
    
    /// <summary>
    /// Mews PS properties
    /// </summary>
    public CheckPaymentMewsInfo MewsInfo { get; set; }
}
