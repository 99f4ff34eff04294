/*
 * Checks the add, remove and replace ingredient kinds of ProductModification for total cost,
 * material cost, display text and argument checks, plus case-insensitive matching of kind names.
 * Factory methods build the three kinds. The raw constructor is used to try an unsupported kind
 * and a blank kind.
 */
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Modifications;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C7ProductModificationTests
{
    private static readonly ProductIngredient Cheese = new(Guid.NewGuid(), new Name("Cheese"));
    private static readonly ProductIngredient Ham = new(Guid.NewGuid(), new Name("Ham"));
    private static readonly ProductAddOnGroup Extras = new(Guid.NewGuid(), "Extras");

    private static Money Sek(decimal amount) => new(amount, new CurrencyCode("SEK"));

    [Fact]
    public void Add_charges_units_beyond_the_free_ones_and_material_for_all()
    {
        // Quantity 3 with 1 free unit at 1.50 each charges 2 * 1.50 = 3.00. Material cost covers
        // all 3 units: 3 * 0.40 = 1.20.
        var add = ProductModification.CreateAddIngredientModification(Cheese, Extras, Quantity.Three, Quantity.One, Sek(1.50m), Sek(0.40m), SortPosition.One);

        Assert.Equal(Sek(3.00m), add.TotalCost);
        Assert.Equal(Sek(1.20m), add.TotalMaterialCost);
        Assert.Equal("+3x Cheese", add.ToString());
        Assert.True(ProductModificationTypes.IsAdd(add.Modification));

        // A quantity of one prints with no count, and a null material price gives a null material
        // total. More free units than the quantity is refused.
        var single = ProductModification.CreateAddIngredientModification(Cheese, Extras, Quantity.One, Quantity.Zero, Sek(1.50m), null, SortPosition.One);
        Assert.Equal("+ Cheese", single.ToString());
        Assert.Null(single.TotalMaterialCost);
        Assert.Throws<BadRequestException>(() =>
            ProductModification.CreateAddIngredientModification(Cheese, Extras, Quantity.One, Quantity.Two, Sek(1m), null, SortPosition.One));
    }

    [Fact]
    public void Remove_and_replace_carry_a_flat_cost()
    {
        // For remove and replace, the given price is the total cost unchanged, and a remove
        // carries quantity zero. A null replacement ingredient throws.
        var remove = ProductModification.CreateRemoveIngredientModification(Cheese, Sek(2m), Sek(0.5m), SortPosition.Zero);
        var replace = ProductModification.CreateReplaceIngredientModification(Cheese, Ham, Sek(4m), null, SortPosition.Two);

        Assert.Equal(Sek(2m), remove.TotalCost);
        Assert.Equal(Sek(0.5m), remove.TotalMaterialCost);
        Assert.Equal(Quantity.Zero, remove.Quantity);
        Assert.Equal("-Cheese", remove.ToString());
        Assert.Equal(Sek(4m), replace.TotalCost);
        Assert.Null(replace.TotalMaterialCost);
        Assert.Equal("Cheese -> Ham", replace.ToString());
        Assert.Throws<ArgumentNullException>(() =>
            ProductModification.CreateReplaceIngredientModification(Cheese, null, Sek(4m), null, SortPosition.Two));
    }

    [Fact]
    public void Unknown_or_blank_modification_kinds_are_refused()
    {
        // An unknown kind can be constructed, but both cost properties then throw and the text is
        // empty. A whitespace-only kind is refused at construction.
        var other = new ProductModification("Swap", Sek(1m), null, SortPosition.One, Cheese, null, null, Quantity.One, null);

        Assert.Throws<NotSupportedException>(() => other.TotalCost);
        Assert.Throws<NotSupportedException>(() => other.TotalMaterialCost);
        Assert.Equal(string.Empty, other.ToString());
        Assert.Throws<BadRequestException>(() =>
            new ProductModification(" ", Sek(1m), null, SortPosition.One, Cheese, null, null, Quantity.One, null));
    }

    [Fact]
    public void Modification_kinds_compare_without_case()
    {
        // Kind names match regardless of case.
        Assert.True(ProductModification.AreModificationsEqual("add", "Add"));
        Assert.False(ProductModification.AreModificationsEqual("Add", "Remove"));
        Assert.True(ProductModificationTypes.IsAdd("ADD"));
        Assert.False(ProductModificationTypes.IsAdd("Remove"));
        Assert.True(ProductModificationTypes.IsRemove("remove"));
        Assert.False(ProductModificationTypes.IsRemove("Replace"));
        Assert.True(ProductModificationTypes.IsReplace("Replace"));
        Assert.False(ProductModificationTypes.IsReplace("Add"));
    }
}
