/*
 * Labour operations: Import is 0 and the default, Update is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum LabourOperations
{
    Import = 0,
    Update = 1
}
