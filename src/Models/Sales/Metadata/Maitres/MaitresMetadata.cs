/*
 * Holds a guest's check-in time and a set of customer details, either of which may be null.
 * MaitresCustomerInfo cannot be changed once built, while MaitresMetadata lets either part be
 * replaced through its setters. Equality on the metadata relies on the customer info's
 * field-by-field comparison.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Maitres;

/// <summary>
/// A customer record that cannot be changed after construction; every value comes in through the
/// JSON constructor.
/// </summary>
public class MaitresCustomerInfo
{
    [JsonConstructor]
    public MaitresCustomerInfo(int id, DateTime createdAt, string imageUrl, string discount, string loyaltyLevel, string email, string firstName, string lastName, string phoneNumber)
    {
        Id = id;
        CreatedAt = createdAt;
        ImageUrl = imageUrl;
        Discount = discount;
        LoyaltyLevel = loyaltyLevel;
        Email = email;
        FirstName = firstName;
        LastName = lastName;
        PhoneNumber = phoneNumber;
    }

    public int Id { get; }
    public DateTime CreatedAt { get; }
    public string ImageUrl { get;  }
    public string Discount { get;  }
    public string LoyaltyLevel { get; }
    public string Email { get; }
    public string FirstName { get; }
    public string LastName { get; }
    public string PhoneNumber { get; }
    
    /// <summary>
    /// Every field must match; a null string field matches only another null.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is MaitresCustomerInfo info)
        {
            return info.Id.Equals(Id)&&
                   info.CreatedAt.Equals(CreatedAt) &&
                   string.Equals(info.ImageUrl, ImageUrl) &&
                   string.Equals(info.Discount, Discount) &&
                   string.Equals(info.LoyaltyLevel, LoyaltyLevel) &&
                   string.Equals(info.Email, Email) &&
                   string.Equals(info.FirstName, FirstName) &&
                   string.Equals(info.LastName, LastName) &&
                   string.Equals(info.PhoneNumber, PhoneNumber);
        }
        return false;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}

public class MaitresMetadata: IMetadata
{
    /// <summary>
    /// Assigns through the setters, so construction and later updates store values the same way.
    /// </summary>
    [JsonConstructor]
    public MaitresMetadata(DateTime? checkedIn, MaitresCustomerInfo? customerInfo)
    {
        SetCheckedIn(checkedIn);
        SetCustomerInfo(customerInfo);
    }
    
    public DateTime? CheckedIn { get; private set; }
    public MaitresCustomerInfo? CustomerInfo { get; private set; }
    
    /// <summary>
    /// CheckedIn uses nullable equality, so two nulls match and the DateTime comparison uses ticks
    /// only, ignoring Kind. CustomerInfo uses object.Equals, which treats two nulls as equal and
    /// otherwise calls MaitresCustomerInfo.Equals.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is MaitresMetadata metadata)
        {
            return metadata.CheckedIn.Equals(CheckedIn) &&
                   object.Equals(metadata.CustomerInfo, CustomerInfo);
        }
        return false;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public string GetMetadataType() => MetadataTypes.Maitres;

    /// <summary>
    /// Passing null clears the check-in time.
    /// </summary>
    public void SetCheckedIn(DateTime? checkedIn)
    {
        CheckedIn = checkedIn;
    }

    public void SetCustomerInfo(MaitresCustomerInfo? customerInfo)
    {
        CustomerInfo = customerInfo;
    }
}
