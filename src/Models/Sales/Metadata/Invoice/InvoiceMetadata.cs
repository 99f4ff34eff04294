/*
 * Tags a sale's metadata with an invoice order type, which is the only value it carries.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Invoice;

public class InvoiceMetadata : IMetadata
{
    [JsonConstructor]
    public InvoiceMetadata(InvoiceOrderTypes invoiceOrderType)
    {
        InvoiceOrderType = invoiceOrderType;
    }
    
    public InvoiceOrderTypes InvoiceOrderType { get; }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Returns true only when the other object is also invoice metadata with the same order type;
    /// null and any other type give false.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is InvoiceMetadata metadata) 
            return metadata.InvoiceOrderType.Equals(InvoiceOrderType);

        return false;
    }

    public string GetMetadataType() => MetadataTypes.Invoice;
}
