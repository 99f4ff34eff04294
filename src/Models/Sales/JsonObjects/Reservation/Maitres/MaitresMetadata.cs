using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Reservation.Maitres
{

  public class MaitresMetadata
  {
    public DateTime? CheckedIn { get; set; }

    public MaitresCustomerInfo CustomerInfo { get; set; }

    /// <summary>
    /// CheckedIn compares by Nullable equality, so two nulls match; CustomerInfo compares the
    /// same way, so two nulls match and one null does not.
    /// </summary>
    public override bool Equals(object obj)
    {
      var maitres = obj as MaitresMetadata;

      if (maitres != null)
      {
        return maitres.CheckedIn.Equals(this.CheckedIn) && object.Equals(maitres.CustomerInfo, this.CustomerInfo);
      }

      return false;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
