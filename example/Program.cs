/*
 * Prints a worked example of the library. It splits a tax-inclusive price into its tax and its net
 * amount, then renders two column filters as one filter query. The column map is built first
 * because each PropertyFilter and the final query both read column details from it.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

// A price of 125 SEK including 25 % VAT.
var price = new Money(125m, new CurrencyCode("SEK"));
var taxes = new TaxAmounts(new List<TaxValue> { new TaxValue(TaxTypes.VAT, 25m) });
Console.WriteLine($"Price incl. tax: {price}");
Console.WriteLine($"Tax:             {taxes.GetTaxAmount(price)}");
Console.WriteLine($"Price excl. tax: {taxes.GetAmountExclTax(price)}");

// A filter query from request filters on two columns.
var columns = new Dictionary<string, ColumnDetails>
{
    ["name"] = new ColumnDetails<string>("name", ignoreCase: true),
    ["price"] = new ColumnDetails<decimal>("price"),
};
// Each filter takes its raw request values, an operator prefix and a value, together with the
// details of its own column.
var filters = new[]
{
    PropertyFilter.Create("name", new[] { "bw:Cola" }, columns["name"]),
    PropertyFilter.Create("price", new[] { "gte:10", "lt:50" }, columns["price"]),
};
// ToFilterQuery gets the same column map that the filters were built from.
Console.WriteLine($"Filter query:    {filters.ToFilterQuery(columns)}");
