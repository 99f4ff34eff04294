/*
 * Holds a user name, password and API key as plain settable strings, with no validation.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.ICoupon
{
    public class ICouponSettings
    {

        public string UserName { get; set; }
        public string Password { get; set; }
        public string ApiKey { get; set; }

    }
}
