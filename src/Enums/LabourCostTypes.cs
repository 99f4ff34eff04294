/*
 * Labour cost kinds; Regular is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum LabourCostTypes
{
    Regular = 0,
    SpecialOne = 1,
    SpecialTwo = 2
}
