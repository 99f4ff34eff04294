/*
 * Carries an MPS terminal id and whether MPS gift cards are sold, as mutable properties.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings
{
    public class MpsGiftCardSettings
    {
        public MpsGiftCardSettings(string mpsTerminalId, bool sellMpsGiftCards)
        {
            MpsTerminalId = mpsTerminalId;
            SellMpsGiftCards = sellMpsGiftCards;
        }

        /// <summary>
        /// Leaves MpsTerminalId null and SellMpsGiftCards false until the setters run.
        /// </summary>
        public MpsGiftCardSettings()
        {
        }

        public string MpsTerminalId { get; set; }

        public bool SellMpsGiftCards { get; set; }
    }
}
