/*
 * Holds a non-negative int position used for ordering. Both constructors turn a null argument into
 * 0 and reject negatives, and the long constructor also rejects values above int.MaxValue. The
 * four operators throw on any null operand. CompareTo ranks this instance after null and throws
 * for other types.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoBuf.ProtoContract]
public class SortPosition : ValueObject<SortPosition>, IComparable
{
    [Newtonsoft.Json.JsonConstructor]
    public SortPosition(int? position)
    {
        // A lifted comparison with null is false, so a null position passes this check and becomes
        // 0.
        if (position < 0)
        {
            throw new ArgumentOutOfRangeException($"{nameof(position)} cannot be less than zero");
        }

        Position = position.GetValueOrDefault();
    }

    public SortPosition(long? position)
    {
        if (position < 0)
        {
            throw new ArgumentOutOfRangeException($"{nameof(position)} cannot be less than zero");
        }

        // For example, 3000000000 exceeds 2147483647 and throws, while 5L becomes 5.
        if (position > Int32.MaxValue)
        {
            throw new ArgumentOutOfRangeException($"{nameof(position)} cannot be more than intmax");
        }

        Position = Convert.ToInt32(position.GetValueOrDefault());
    }

    private SortPosition() { }

    /// <summary>
    /// An int literal binds to the int? constructor, not the long? one.
    /// </summary>
    public static SortPosition Zero => new SortPosition(0);
    public static SortPosition One => new SortPosition(1);
    public static SortPosition Two => new SortPosition(2);
    public static SortPosition Three => new SortPosition(3);
    public static SortPosition Four => new SortPosition(4);
    public static SortPosition Five => new SortPosition(5);

    [ProtoMember(1)]
    public int Position { get; private set; }

    public static bool operator >(SortPosition a, SortPosition b)
    {
        if (a is not null && b is not null)
        {
            return a.Position > b.Position;
        }

        throw new ArgumentException("The parameter a and b cannot be null!");
    }

    public static bool operator <(SortPosition a, SortPosition b)
    {
        if (a is not null && b is not null)
        {
            return a.Position < b.Position;
        }

        throw new ArgumentException("The parameter a and b cannot be null!");
    }

    public static bool operator >=(SortPosition a, SortPosition b)
    {
        if (a is not null && b is not null)
        {
            return a.Position >= b.Position;
        }

        throw new ArgumentException("The parameter a and b cannot be null!");
    }

    public static bool operator <=(SortPosition a, SortPosition b)
    {
        if (a is not null && b is not null)
        {
            return a.Position <= b.Position;
        }

        throw new ArgumentException("The parameter a and b cannot be null!");
    }

    public int CompareTo(object? obj)
    {
        if (obj == null)
        {
            // A positive result places this instance after null when sorting.
            return 1;
        }

        SortPosition? otherSortPosition = obj as SortPosition;
        if (otherSortPosition is not null)
        {
            return this.Position.CompareTo(otherSortPosition.Position);
        }

        throw new ArgumentException("Object is not a SortPosition");
    }

    public override SortPosition CopyOf()
    {
        return new SortPosition(Position);
    }

    public override string ToString()
    {
        return Position.ToString();
    }

    public override int GetHashCode()
    {
        // Depends only on Position, so positions that compare equal also hash equal.
        return Position ^ 1254430789;
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Position;
    }
}
