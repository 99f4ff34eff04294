/*
 * Defines two section kinds, front counter and kitchen, pinned to the explicit values 0 and 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
    public enum DeviceConfigurationSectionTypes
    {
        FrontCounter = 0,
        Kitchen = 1
    }
}
