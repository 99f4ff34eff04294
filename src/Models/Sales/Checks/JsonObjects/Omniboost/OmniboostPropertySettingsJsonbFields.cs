/*
 * Declares a class with no properties, so its instances carry no data.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost
{
    public class OmniboostPropertySettingsJsonbFields
    {
    }
}
