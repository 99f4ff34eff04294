/*
 * Holds the credentials and fee-sync flag for the Adyen settlement report integration as an
 * outlet-level ISettings. Apart from UpdateSettings, which copies the three fields from another
 * instance of this type, every check returns a constant: equality and both validations return true
 * and no category is required.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings;

public class AdyenSettlementReportSettings : ISettings
{
    public AdyenSettlementReportSettings(string username, string password, bool syncTransactionFeesWithIntegrations)
    {
        Username = username;
        Password = password;
        SyncTransactionFeesWithIntegrations = syncTransactionFeesWithIntegrations;
    }

    public AdyenSettlementReportSettings() { }

    public string Username { get; set; }
    
    public string Password { get; set; }
    public bool SyncTransactionFeesWithIntegrations { get; set; }

    /// <summary>
    /// No field or type is compared, so any settings passed in count as equal.
    /// </summary>
    public bool CheckIsConsideredEqual(ISettings settings)
    {
        return true;
    }

    public bool CheckIsOutletLevelIntegration()
    {
        return true;
    }

    public IntegrationTypes GetIntegrationType()
    {
        return IntegrationTypes.AdyenSettlementReport;
    }

    public Guid GetPermissionRequiredForUpdate()
    {
        return Constants.Permissions.ManageIntegrationId;
    }

    /// <summary>
    /// Copies all three fields as given, so a null or empty password replaces the stored one; an
    /// argument of another type leaves this unchanged. Returns this instance either way.
    /// </summary>
    public ISettings UpdateSettings(ISettings updateFrom)
    {
        if (updateFrom is not AdyenSettlementReportSettings updatedSettings)
            return this;
        
        Username = updatedSettings.Username;
        Password = updatedSettings.Password;
        SyncTransactionFeesWithIntegrations = updatedSettings.SyncTransactionFeesWithIntegrations;
        return this;
    }

    public bool ValidateNew()
    {
        return true;
    }

    public bool ValidateSettings()
    {
        return true;
    }

    public bool RequiresAccountingCategory() => false;

    public bool RequiresSalesExportCategory() => false;

    public bool RequiresLabourImportCategory() => false;
    
    public bool RequiresPMSCategory() => false;
}
