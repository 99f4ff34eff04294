/*
 * Attribute carrying optional lower-case, prefix and field-alias settings. It may appear at most
 * once on each class, struct, property or interface, and derived classes inherit it.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Databases;


[AttributeUsage(validOn: AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Interface, Inherited = true, AllowMultiple = false)]
public class DatabaseModelMetadataAttribute : Attribute
{
	public bool LowerCase { get; set; }

	public string Prefix { get; set; }

	public string FieldAlias { get; set; }

	public DatabaseModelMetadataAttribute()
	{
			
	}
}
