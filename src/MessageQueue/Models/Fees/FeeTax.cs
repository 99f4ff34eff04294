/*
 * Links a fee to a tax by TaxId, with an Id of its own; entries fill Fee.Taxes.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Fees;
public class FeeTax
{
    public FeeTax() { }
    public FeeTax(Guid id, Guid taxId)
    {
        Id = id;
        TaxId = taxId;
    }

    public Guid Id { get; set; }
    public Guid TaxId { get; set; }
}
