/*
 * Holds two enum choices that control how tips are shown and what amount they reduce. Unlike the
 * other value objects it can be changed after creation through Update.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class TipSettings : ValueObject<TipSettings>
{
	[JsonConstructor]
	public TipSettings(ShowTipAs showTipAs, ReduceAmountOn reduceAmountOn)
	{
		ShowTipAs = showTipAs;
		ReduceAmountOn = reduceAmountOn;
	}

	private TipSettings()
	{ }

	[ProtoMember(1)]
	public ShowTipAs ShowTipAs { get; private set; }

	[ProtoMember(2)]
	public ReduceAmountOn ReduceAmountOn { get; private set; }

	public override TipSettings CopyOf()
	{
		return new TipSettings(ShowTipAs, ReduceAmountOn);
	}

	/// <summary>
	/// This copies both fields into this instance, so its equality and hash code change with it. A
	/// null argument throws NullReferenceException.
	/// </summary>
	public void Update(TipSettings tipSettings)
	{
		ShowTipAs = tipSettings.ShowTipAs;
		ReduceAmountOn = tipSettings.ReduceAmountOn;
	}

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return ShowTipAs;
        yield return ReduceAmountOn;
    }
}
