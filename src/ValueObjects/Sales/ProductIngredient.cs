/*
 * Holds an ingredient as a non-empty identifier and a whole Name value object. Equality and
 * copying delegate to Name's own members instead of to a plain string.
 */
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using ProtoBuf;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales;

[ProtoContract]
public class ProductIngredient : ValueObject<ProductIngredient>
{
	[JsonConstructor]
	public ProductIngredient(Guid id, Name name)
	{
		Id = id == Guid.Empty ? throw new BadRequestException(nameof(id)) : id;
		// A null name is rejected here.
		Name = name ?? throw new ArgumentNullException(nameof(name));
	}

	private ProductIngredient() { }

	[ProtoMember(1)]
	public Guid Id { get; private set; }

	[ProtoMember(2)]
	public Name Name { get; private set; }

	public override ProductIngredient CopyOf()
	{
		// Name is copied through its own CopyOf, so the copy shares no Name instance with the
		// original.
		return new ProductIngredient(Id, Name.CopyOf());
	}

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Id;
        yield return Name;
    }
}
