/*
 * Is the JSON payload tying a check to a Stammy wallet checkout, its user and an optional
 * terminal. Equality and hashing both use all three fields.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Wallets.Stammy
{
  public class StammyWalletMetaData : ICheckMetaData
  {
    public string StammyCheckOutId { get; set; }

    public string StammyUser { get; set; }

    public Guid? TerminalId { get; set; }

    public override bool Equals(object obj)
    {
      var stammyMetaData = obj as StammyWalletMetaData;

      // Equals is called on the other object's strings, so a null StammyCheckOutId or StammyUser
      // on obj throws; two null TerminalIds match.
      if (stammyMetaData != null && stammyMetaData.StammyCheckOutId.Equals(this.StammyCheckOutId) && stammyMetaData.StammyUser.Equals(this.StammyUser))
      {
        return stammyMetaData.TerminalId.Equals(this.TerminalId);
      }

      return false;
    }

    public override int GetHashCode()
    {
      return HashCode.Combine(StammyCheckOutId, StammyUser, TerminalId);
    }
  }
}
