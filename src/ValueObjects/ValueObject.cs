/*
 * Base for the value objects: equality and hashing come from the ordered components each subclass
 * yields, and each subclass gives a typed CopyOf. The non-generic interface copy forwards to it.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

public abstract class ValueObject<T> : IValueObject where T : ValueObject<T>
{
	public abstract T CopyOf();

	protected abstract IEnumerable<object> GetEqualityComponents();

	public static bool operator !=(ValueObject<T> a, ValueObject<T> b)
	{
		return !(a == b);
	}

	public static bool operator ==(ValueObject<T> a, ValueObject<T> b)
	{
		// Two nulls are equal. A null against an object is unequal, and an object against an
		// object goes to virtual Equals, so subclass overrides apply.
		if (a is null && b is null) return true;

		if (a is null || b is null) return false;

		return a.Equals(b);
	}

	object IValueObject.CopyOf()
	{
		return CopyOf();
	}

	public override bool Equals(object? obj)
	{
		// obj must be a T, so an instance of another value-object type is never equal.
		return obj is T valueObject && EqualsCore(valueObject);
	}

	public override int GetHashCode()
	{
		return GetEqualityComponents()
			.Aggregate(1, (current, obj) =>
			{
				unchecked
				{
					// The hash starts at 1, then each component gives current*23 plus its hash,
					// with null counting as 0. Overflow wraps silently.
					return current * 23 + (obj?.GetHashCode() ?? 0);
				}
			});
	}

	private bool EqualsCore(ValueObject<T> other)
	{
		// Components are compared pairwise, in yield order, through their Equals.
		return GetEqualityComponents().SequenceEqual(other.GetEqualityComponents());
	}
}
