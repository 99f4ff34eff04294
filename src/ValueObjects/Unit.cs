/*
 * Holds a unit of measure as a name plus a unit type, and is compared by both.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using ProtoBuf;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class Unit : ValueObject<Unit>
{
	[JsonConstructor]
	public Unit(string name, UnitTypes type)
	{
		// Null, empty or whitespace-only names are rejected. The name is stored untrimmed, so "
		// kg" and "kg" are different units.
		if (name.IsNullEmptyOrWhiteSpace()) throw new ArgumentException("The name of unit is not valid!");
		Name = name;
		Type = type;
	}

	private Unit() { }

	[ProtoMember(1)]
	public string Name { get; private set; }

	[ProtoMember(2)]
	public UnitTypes Type { get; private set; }

	public override Unit CopyOf()
	{
		return new Unit(Name, Type);
	}

	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return Name;
		yield return Type;
	}
}
