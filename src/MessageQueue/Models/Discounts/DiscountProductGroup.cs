/*
 * A plain discount entry pairing a product group id with a decimal value; it has no protobuf or
 * JSON attributes.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Discounts
{
    public class DiscountProductGroup
    {
        public DiscountProductGroup(Guid productGroupId, decimal value)
        {
            ProductGroupId = productGroupId;
            Value = value;
        }
        
        public DiscountProductGroup()
        {
        }
        
        public Guid ProductGroupId { get; set; }
        public decimal Value { get; set; }
    }
}
