/*
 * Defines two setting kinds, ticket-level and item-level action, pinned to the explicit values 0
 * and 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
    public enum DeviceConfigurationSettingTypes
    {
        TicketLevelAction = 0,
        ItemLevelAction = 1
    }
}
