/*
 * Receipt data that Newtonsoft.Json rebuilds through the attributed constructor, whose parameter
 * names match the properties. The private setters mean values are assigned only there. The texts
 * list is stored as given, so the caller and this receipt share one instance.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales;

public class Receipt
{
    [JsonConstructor]
    public Receipt(DateTime created, ReceiptTypes receiptType, ReceiptReceiverTypes receiverType, bool needsSignature, List<ReceiptText> receiptTexts)
    {
        Created = created;
        ReceiptType = receiptType;
        ReceiverType = receiverType;
        NeedsSignature = needsSignature;
        ReceiptTexts = receiptTexts;
    }
    
    public DateTime Created { get; private set; }
    
    public ReceiptTypes ReceiptType { get; private set; }
    
    public ReceiptReceiverTypes ReceiverType { get; private set; }
    
    public bool NeedsSignature { get; private set; }
    
    public List<ReceiptText> ReceiptTexts { get; private set; }
}
