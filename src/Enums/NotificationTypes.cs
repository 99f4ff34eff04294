/*
 * Notification channels; Unknown is 0 and the default, followed by Email, SMS and Push.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum NotificationTypes
{
    Unknown = 0,
    Email = 1,
    SMS = 2,
    Push = 3
}
