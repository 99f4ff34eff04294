/*
 * Carries a client certificate, its password and whether Retain24 gift cards are sold, as mutable
 * properties.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings
{
    public class Retain24Settings
    {
        public Retain24Settings(string clientCertificate, string clientCertificatePassword, bool sellRetain24GiftCards)
        {
            ClientCertificate = clientCertificate;
            ClientCertificatePassword = clientCertificatePassword;
            SellRetain24GiftCards = sellRetain24GiftCards;
        }

        /// <summary>
        /// Leaves both strings null and the flag false, so values must come from the setters.
        /// </summary>
        public Retain24Settings()
        {
        }

        public string ClientCertificate { get; set; }

        public string ClientCertificatePassword { get; set; }

        public bool SellRetain24GiftCards { get; set; }
    }
}
