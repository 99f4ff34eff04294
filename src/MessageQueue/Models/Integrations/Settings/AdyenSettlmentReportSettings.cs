/*
 * Holds a username and password for a settlement report feed and a flag for syncing transaction
 * fees with integrations. The empty constructor leaves both strings null and the flag false.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
public class AdyenSettlmentReportSettings
{
    public AdyenSettlmentReportSettings(string username, string password, bool syncTransactionFeesWithIntegrations)
    {
        Username = username;
        Password = password;
        SyncTransactionFeesWithIntegrations = syncTransactionFeesWithIntegrations;
    }

    public AdyenSettlmentReportSettings()
    {

    }

    public string Username { get; set; }
    public string Password { get; set; }
    public bool SyncTransactionFeesWithIntegrations { get; set; }
}
