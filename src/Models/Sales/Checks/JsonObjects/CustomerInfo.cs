/*
 * Plain customer contact details, used by loyalty and wallet payloads and extended by
 * MaitresCustomerInfo.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects
{
  public class CustomerInfo
  {
    public string CustomerId { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string PhoneNumber { get; set; }
  }
}
