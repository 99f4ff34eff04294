/*
 * Tags which group a metadata record belongs to; None is zero and the rest count up from one.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
  public enum MetaDataGroups
  {
    None = default,
    Deliverect = 1,
    Wallet,
    Omniboost,
    Wolt,
    PenguinLockers,
  }
}
