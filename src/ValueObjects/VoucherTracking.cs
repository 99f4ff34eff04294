/*
 * Holds an optional cost center and project as plain strings with no validation. It is compared by
 * both values.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class VoucherTracking : ValueObject<VoucherTracking>
{
	[JsonConstructor]
	public VoucherTracking(string costCenter, string project)
	{
		CostCenter = costCenter;
		Project = project;
	}

	private VoucherTracking() { }

	[ProtoMember(1)]
	public string CostCenter { get; private set; }

	[ProtoMember(2)]
	public string Project { get; private set; }

	public bool HasCostCenter()
	{
		// Null and empty both count as having no cost center.
		return !string.IsNullOrEmpty(CostCenter);
	}

	public bool HasProject()
	{
		// Null and empty both count as having no project.
		return !string.IsNullOrEmpty(Project);
	}

	public override string ToString()
	{
		// Null parts concatenate as empty text, so an instance with neither value prints a single
		// space.
		return CostCenter + " " + Project;
	}

	public override VoucherTracking CopyOf()
	{
		return new VoucherTracking(this.CostCenter, this.Project);
	}

	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return CostCenter;
		yield return Project;
	}
}
