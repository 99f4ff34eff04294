/*
 * Holds optional customer contact details, each of which may be null.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.PrepaidWallets;

public class CustomerInfo
{
	public string? Email { get; set; }
	public string? FirstName { get; set; }
	public string? LastName { get; set; }
	public string? PhoneNumber { get; set; }
}
