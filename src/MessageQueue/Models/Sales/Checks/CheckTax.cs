using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

#nullable disable
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;

/// <summary>
/// The domain model of a check's item tax
/// </summary>
public class CheckTax
{
    /// <summary>
    /// Represents a check's item tax
    /// </summary>
    /// <param name="taxId"></param>
    /// <param name="taxValue"></param>
    /// <param name="id"></param>
    public CheckTax(Guid taxId, TaxValue taxValue, Guid id) {
        // Id identifies this tax entry on the item, and TaxId refers to the tax definition.
        // Several entries may share one TaxId.
        TaxId = taxId;
        // TaxValue is stored as given, and no amount is computed from it here.
        TaxValue = taxValue;
        Id = id;
    }

    /// <summary>
    /// Represents a check's item tax
    /// </summary>
    public CheckTax() {
        
    }

    /// <summary>
    /// The tax
    /// </summary>
    public Guid TaxId { get; set; }

    /// <summary>
    /// The tax value
    /// </summary>
    public TaxValue TaxValue { get; set; }

    /// <summary>
    /// The id
    /// </summary>
    public Guid Id { get; set; }
}
#nullable restore
