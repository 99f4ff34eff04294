/*
 * Names the add, remove and replace modifications and checks a given string against each one
 * through ProductModification.AreModificationsEqual. It also defines a fixed order among the
 * three.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Modifications;

public class ProductModificationTypes
{
    public const string Add = "Add";

    public const string Remove = "Remove";
    
    public const string Replace = "Replace";

    public static bool IsAdd(string modification)
    {
        return ProductModification.AreModificationsEqual(modification, Add);
    }

    public static bool IsRemove(string modification)
    {
        return ProductModification.AreModificationsEqual(modification, Remove);
    }

    public static bool IsReplace(string modification)
    {
        return ProductModification.AreModificationsEqual(modification, Replace);
    }
    
    /// <summary>
    /// A type's position here gives its rank: Replace 0, Add 1, Remove 2.
    /// </summary>
    public static List<string> SortOrder = new() 
    { 
        Replace,
        Add,
        Remove
    };
}
