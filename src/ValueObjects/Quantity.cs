/*
 * Holds a decimal quantity that the constructor rounds to three decimals, so every result of the
 * operators also keeps at most three fraction digits. For + and *, a null operand is skipped and a
 * copy of the other operand is returned. For -, a null left side negates the right side. Division
 * throws on a null operand or a zero divisor. The comparisons rank null below any value, and two
 * nulls throw. Equality uses only Value.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class Quantity : ValueObject<Quantity>
{
    /// <summary>
    /// 0.001 is the finest step that survives the three-decimal rounding. Each of these properties
    /// returns a new instance on every read.
    /// </summary>
    public static Quantity SmallestUnit => new Quantity((decimal)0.001);
    public static Quantity Zero => new Quantity(0);
    public static Quantity One => new Quantity(1);
    public static Quantity Two => new Quantity(2);
    public static Quantity Three => new Quantity(3);
    public static Quantity Four => new Quantity(4);
    public static Quantity Five => new Quantity(5);
    public static Quantity Six => new Quantity(6);
    public static Quantity Seven => new Quantity(7);
    public static Quantity Eight => new Quantity(8);
    public static Quantity Nine => new Quantity(9);
    public static Quantity Ten => new Quantity(10);

    [ProtoMember(1)]
    public decimal Value { get; private set; }

    [Newtonsoft.Json.JsonConstructor]
    public Quantity(decimal value)
    {
        // Math.Round with no mode rounds midpoints to the even digit, so 1.0005 becomes 1.000 and
        // 1.0015 becomes 1.002.
        Value = Math.Round(value, 3);
    }

    private Quantity() { }

    public static Quantity operator +(Quantity a, Quantity b)
    {
        if (b is null && a is null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a is null)
        {
            return b.CopyOf();
        }

        if (b is null)
        {
            return a.CopyOf();
        }

        return new Quantity(a.Value + b.Value);
    }

    public static Quantity operator -(Quantity a, Quantity b)
    {
        if (b is null && a is null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a is null)
        {
            return new Quantity(b.Value * -1);
        }

        if (b is null)
        {
            return a.CopyOf();
        }

        return new Quantity(a.Value - b.Value);
    }

    public static Quantity operator *(Quantity a, Quantity b)
    {
        if (b is null && a is null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        // A null factor acts as the identity here, not as zero: null times 4 gives 4.
        if (a is null)
        {
            return b.CopyOf();
        }

        if (b is null)
        {
            return a.CopyOf();
        }

        return new Quantity(a.Value * b.Value);
    }

    public static Quantity operator /(Quantity a, Quantity b)
    {
        if (b is null || a is null)
        {
            throw new ArgumentNullException("Neither of the values a or b can be null");
        }

        if (b.Value == 0)
        {
            throw new ArgumentException("Cannot divide by zero");
        }

        // The quotient is rounded by the constructor, so 1 divided by 3 gives 0.333.
        return new Quantity(a.Value / b.Value);
    }

    public static Quantity operator /(Quantity a, decimal b)
    {
        if (a is null)
        {
            throw new ArgumentNullException("Value a cannot be null");
        }

        if (b == 0)
        {
            throw new ArgumentException("Cannot divide by zero");
        }

        return new Quantity(a.Value / b);
    }

    public static bool operator >(Quantity a, Quantity b)
    {
        if (b is null && a is null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a is null)
        {
            // Null ranks below every quantity, so null > x is false and x > null is true.
            return false;
        }

        if (b is null)
        {
            return true;
        }

        return a.Value > b.Value;
    }

    public static bool operator <(Quantity a, Quantity b)
    {
        if (b is null && a is null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a is null)
        {
            // This matches the ordering in operator >: null is below any quantity.
            return true;
        }

        if (b is null)
        {
            return false;
        }

        return a.Value < b.Value;
    }

    public static bool operator <=(Quantity a, Quantity b)
    {
        if (b is null && a is null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a is null)
        {
            return true;
        }

        if (b is null)
        {
            return false;
        }

        return a.Value <= b.Value;
    }

    public static bool operator >=(Quantity a, Quantity b)
    {
        if (b is null && a is null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a is null)
        {
            return false;
        }

        if (b is null)
        {
            return true;
        }

        return a.Value >= b.Value;
    }

    public override Quantity CopyOf()
    {
        return new Quantity(Value);
    }

    public override string ToString()
    {
        // The format "0.###" drops trailing zeros, so 2.500 prints as "2.5" and 3 as "3". Replace
        // turns the U+2212 minus sign that some cultures emit into an ASCII hyphen.
        return string.Format("{0:0.###}", Value).Replace('−', '-');
    }


    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Value;
    }
}
