/*
 * Holds an add-on group as an identifier plus a plain name string, and rejects an empty identifier
 * when built. It is compared by both values and serialized as protobuf members 1 and 2, or from
 * JSON through the string constructor.
 */
using ProtoBuf;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales;

[ProtoContract]
public class ProductAddOnGroup : ValueObject<ProductAddOnGroup>
{
	public ProductAddOnGroup(Guid id, Name name)
	{
		// An empty Guid is rejected with a BadRequestException rather than stored.
		Id = id == Guid.Empty ? throw new BadRequestException(nameof(id)) : id;
		// Only the string inside Name is kept, so the string overload wraps its input in a Name
		// before storing it.
		Name = name.Value;
	}

	[JsonConstructor]
	public ProductAddOnGroup(Guid id, string name) : this(id, new Name(name))
	{ }

	private ProductAddOnGroup()
	{ }

	[ProtoMember(1)]
	public Guid Id { get; private set; }

	[ProtoMember(2)]
	public string Name { get; private set; }

	public override ProductAddOnGroup CopyOf()
	{
		return new ProductAddOnGroup(Id, new Name(Name));
	}

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Id;
        yield return Name;
    }
}
