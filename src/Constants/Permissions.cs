/*
 * A fixed permission id, parsed once when the type is initialized.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants
{
    public class Permissions
    {

        public static readonly Guid ManageIntegrationId = new("26d0d310-32b5-4445-b89e-6a75d1c8cd7c");
    }
}
