/*
 * Describes one change to a product ingredient, whether adding, removing or replacing it, with its
 * price, material cost, sort position and quantities. The three factory methods check their own
 * arguments and pass a fixed type string to the constructor, which checks the rest and turns
 * missing quantities into zero. TotalCost, TotalMaterialCost and ToString branch on that string
 * with case-sensitive matching, while AreModificationsEqual compares it ignoring case. Copies are
 * deep, built from each member's CopyOf.
 */
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Modifications;
using Newtonsoft.Json;
using ProtoBuf;
using StringExtensions = Weltetor.Wildcat.Domain.Abstractions.Extensions.StringExtensions;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales;

[ProtoContract]
public class ProductModification : ValueObject<ProductModification>
{
    [JsonConstructor]
    public
    ProductModification(string modification, Money cost, Money materialCost, SortPosition position, ProductIngredient ingredient, ProductIngredient? replacement, ProductAddOnGroup? addOnGroup, Quantity quantity, Quantity? freeAmount)
    {
        // Only blank text is rejected and any other string is accepted. For a string that matches
        // none of the three types, TotalCost and TotalMaterialCost throw and ToString returns
        // empty.
        if (StringExtensions.IsNullEmptyOrWhiteSpace(modification))
            throw new BadRequestException("The modification cannot be null, empty or white space!");

        Modification = modification;
        Cost = cost ?? throw new ArgumentNullException(nameof(cost));
        MaterialCost = materialCost;
        Position = position ?? throw new ArgumentNullException(nameof(position));
        Ingredient = ingredient ?? throw new ArgumentNullException(nameof(ingredient));
        Replacement = replacement;
        AddOnGroup = addOnGroup;
        // Remove and Replace pass null quantities, which end up as zero here.
        Quantity = quantity ?? Abstractions.ValueObjects.Quantity.Zero;
        FreeAmount = freeAmount ?? Abstractions.ValueObjects.Quantity.Zero;
    }

    private ProductModification()
    {
    }

    [ProtoMember(1)]
    public string Modification { get; private set; }

    [ProtoMember(2)]
    public Money Cost { get; private set; }

    [ProtoMember(3)]
    public Money MaterialCost { get; private set; }

    [ProtoMember(4)]
    public SortPosition Position { get; private set; }

    [ProtoMember(5)]
    public ProductIngredient Ingredient { get; private set; }

    [ProtoMember(6)]
    public ProductIngredient? Replacement { get; private set; }

    [ProtoMember(7)]
    public ProductAddOnGroup? AddOnGroup { get; private set; }

    [ProtoMember(8)]
    public Quantity Quantity { get; private set; }

    [ProtoMember(9)]
    public Quantity FreeAmount { get; private set; }

    [JsonIgnore]
    public Money TotalCost
    {
        get
        {
            switch (Modification)
            {
                case ProductModificationTypes.Add:
                    // Free units are not charged: a cost of 1.50 with quantity 3 and free amount 1
                    // gives 1.50 × 2 = 3.00, in the cost's currency.
                    return new Money(Cost!.Amount * (Quantity - FreeAmount).Value, new CurrencyCode(Cost.CurrencyCode));
                case ProductModificationTypes.Remove:
                case ProductModificationTypes.Replace:
                    // Removing or replacing charges the flat cost once, whatever the quantity.
                    return Cost!.CopyOf();
                default:
                    throw new NotSupportedException($"Modification {Modification} is not supported");
            }
        }
    }

    [JsonIgnore]
    public Money? TotalMaterialCost
    {
        get
        {
            switch (Modification)
            {
                case ProductModificationTypes.Add:
                    // An Add without a material cost yields null rather than zero.
                    if (MaterialCost == null)
                        return null;
                    // Uses the full quantity, free units included: a material cost of 0.40 with
                    // quantity 3 and free amount 1 gives 1.20.
                    return new Money(MaterialCost.Amount * Quantity!.Value, new CurrencyCode(MaterialCost.CurrencyCode));
                case ProductModificationTypes.Remove:
                case ProductModificationTypes.Replace:
                    return MaterialCost?.CopyOf();
                default:
                    throw new NotSupportedException($"Modification {Modification} is not supported");
            }
        }
    }
    
    public static bool AreModificationsEqual(string modificationOne, string modificationTwo)
    {
        // string.Compare with ignoreCase uses the current culture. Two nulls compare equal, and a
        // null against a non-null does not.
        return string.Compare(modificationOne, modificationTwo, true) == 0;
    }

    public static ProductModification CreateAddIngredientModification(ProductIngredient ingredientToAdd, ProductAddOnGroup addOnGroup, Quantity quantity, Quantity freeAmount, Money cost, Money materialCost, SortPosition position)
    {
        if (ingredientToAdd is null)
            throw new ArgumentNullException(nameof(ingredientToAdd));
        if (addOnGroup is null)
            throw new ArgumentNullException(nameof(addOnGroup));
        if (quantity is null)
            throw new ArgumentNullException(nameof(quantity));
        if (freeAmount is null)
            throw new ArgumentNullException(nameof(freeAmount));
        // A free amount equal to the quantity is allowed and makes TotalCost zero.
        if (freeAmount > quantity)
            throw new BadRequestException("Free amount cannot be more than quantity!");

        // Cost and position are not checked here, but the constructor throws if either is null.
        return new ProductModification(ProductModificationTypes.Add, cost, materialCost, position, ingredientToAdd, null, addOnGroup, quantity, freeAmount);
    }

    public static ProductModification CreateRemoveIngredientModification(ProductIngredient ingredientToRemove, Money cost, Money materialCost, SortPosition position)
    {
        if (ingredientToRemove is null)
            throw new ArgumentNullException(nameof(ingredientToRemove));

        return new ProductModification(ProductModificationTypes.Remove, cost, materialCost, position, ingredientToRemove, null, null, null, null);
    }

    public static ProductModification CreateReplaceIngredientModification(ProductIngredient ingredientToReplace, ProductIngredient ingredientReplacement, Money cost, Money materialCost, SortPosition position)
    {
        if (ingredientToReplace is null)
            throw new ArgumentNullException(nameof(ingredientToReplace));
        if (ingredientReplacement is null)
            throw new ArgumentNullException(nameof(ingredientReplacement));

        return new ProductModification(ProductModificationTypes.Replace, cost, materialCost, position, ingredientToReplace, ingredientReplacement, null, null, null);
    }

    public override string ToString()
    {
        switch (Modification)
        {
            case ProductModificationTypes.Add:
                // A single unit prints as a plus, a space and the name. Any other quantity prints
                // a plus with no space, the quantity's own text, an x and the name.
                if (Quantity == Abstractions.ValueObjects.Quantity.One)
                    return $"+ {Ingredient.Name}";
                return $"+{Quantity}x {Ingredient.Name}";
            case ProductModificationTypes.Remove:
                return $"-{Ingredient.Name}";
            case ProductModificationTypes.Replace:
                // Relies on Replacement being set, which CreateReplaceIngredientModification
                // guarantees.
                return $"{Ingredient.Name} -> {Replacement!.Name}";
        }

        return string.Empty;
    }

    public override ProductModification CopyOf()
    {
        // Each member is copied through its own CopyOf, and the result goes back through the
        // constructor, so its checks run again on the copied values.
        return new ProductModification(Modification, Cost?.CopyOf(), MaterialCost?.CopyOf(), Position?.CopyOf(), Ingredient?.CopyOf(), Replacement?.CopyOf(),
            AddOnGroup?.CopyOf(), Quantity?.CopyOf(), FreeAmount?.CopyOf()!);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        // All nine members take part, in this fixed order.
        yield return Modification;
        yield return Cost!;
        yield return MaterialCost!;
        yield return Position!;
        yield return Ingredient;
        yield return Replacement!;
        yield return AddOnGroup!;
        yield return Quantity!;
        yield return FreeAmount!;
    }
}
