/*
 * Extends CustomerInfo with reservation fields and an integer view of CustomerId. Id is computed
 * from CustomerId, which it parses on every read and overwrites on every set, so the two never
 * hold separate values. Only the four added properties carry protobuf tags. Equals checks Id first
 * and then the rest of the fields.
 */
using System;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Reservation.Maitres
{
  [ProtoContract]
  public class MaitresCustomerInfo : Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.CustomerInfo
  {

    public Int32 Id
    {
      get
      {
        int value;

        // Example: "42" reads as 42, while null, "", "abc" or a number outside the Int32 range
        // read as 0, so a missing id looks like id 0.
        if (Int32.TryParse(CustomerId, out value))
        {
          return value;
        }
        else
        {
          return 0;
        }
      }

      set
      {
        // Setting 7 stores "7" in CustomerId, replacing any text that was there before.
        CustomerId = value.ToString();
      }
    }

    [ProtoMember(1)]
    public DateTime CreatedAt { get; set; }

    [ProtoMember(2)]
    public string ImageUrl { get; set; }

    [ProtoMember(3)]
    public string Discount { get; set; }

    [ProtoMember(4)]
    public string LoyaltyLevel { get; set; }

    /// <summary>
    /// Compares Id first, then every field with the static string.Equals; null strings compare
    /// as values rather than throwing.
    /// </summary>
    public override bool Equals(object obj)
    {
      var maitres = obj as MaitresCustomerInfo;

      // Matching goes through the parsed Id, so CustomerId "042" equals "42", and two unparsable
      // ids both count as 0 and match.
      if (maitres != null && maitres.Id.Equals(this.Id))
      {
        return maitres.CreatedAt.Equals(this.CreatedAt) && string.Equals(maitres.ImageUrl, this.ImageUrl) && string.Equals(maitres.Discount, this.Discount)
          && string.Equals(maitres.LoyaltyLevel, this.LoyaltyLevel) && string.Equals(maitres.Email, this.Email) && string.Equals(maitres.FirstName, this.FirstName)
          && string.Equals(maitres.LastName, this.LastName) && string.Equals(maitres.PhoneNumber, this.PhoneNumber);
      }

      return false;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
