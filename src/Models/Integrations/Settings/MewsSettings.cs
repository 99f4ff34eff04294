/*
 * Holds the Mews tokens, target service and outlet ids and revenue sync mode for an outlet-level
 * integration. The sync mode is kept twice, as SyncRevenueType and IntendedSyncRevenueType, and
 * the category checks look at both, so a category is required when either one asks for it.
 * UpdateSettings overwrites every field from another MewsSettings, and both validations return
 * true.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings;

public class MewsSettings : ISettings
{
    /// <summary>
    /// Both sync-mode properties start from the same value; only later updates can make them
    /// differ.
    /// </summary>
    public MewsSettings(
        string clientToken, 
        string accessToken, 
        Guid? serviceId, 
        Guid? mewsOutletId, 
        MewsSyncRevenueTypes syncRevenueType)
    {
        ClientToken = clientToken;
        AccessToken = accessToken;
        ServiceId = serviceId;
        MewsOutletId = mewsOutletId;
        IntendedSyncRevenueType = syncRevenueType;
        SyncRevenueType = syncRevenueType;
    }

    public MewsSettings() { }

    public string ClientToken { get; set; }
    public string AccessToken { get; set; }
    public Guid? ServiceId { get; set; }
    public Guid? MewsOutletId { get; set; }
    [Obsolete]
    public bool SyncZReports { get; set; }
    public MewsSyncRevenueTypes IntendedSyncRevenueType { get; set; }
    public MewsSyncRevenueTypes SyncRevenueType { get; set; }

    public IntegrationTypes GetIntegrationType()
    {
        return IntegrationTypes.Mews;
    }

    /// <summary>
    /// Only the type is compared: any two MewsSettings count as equal.
    /// </summary>
    public bool CheckIsConsideredEqual(ISettings settings)
    {
        if (settings is not MewsSettings)
            return false;

        return true;
    }

    public bool CheckIsOutletLevelIntegration()
    {
        return true;
    }

    public ISettings UpdateSettings(ISettings updateFrom)
    {
        if (updateFrom is not MewsSettings updatedSettings)
            return this;

        ClientToken = updatedSettings.ClientToken;
        AccessToken = updatedSettings.AccessToken;
        ServiceId = updatedSettings.ServiceId;
        MewsOutletId = updatedSettings.MewsOutletId;
        IntendedSyncRevenueType = updatedSettings.IntendedSyncRevenueType;
#pragma warning disable CS0612
        // CS0612 is the obsolete-member warning, suppressed so the obsolete SyncZReports flag is
        // still carried across.
        SyncZReports = updatedSettings.SyncZReports;
#pragma warning restore CS0612
        SyncRevenueType = updatedSettings.SyncRevenueType;

        return this;
    }

    public bool ValidateNew()
    {
        return true;
    }

    public Guid GetPermissionRequiredForUpdate()
    {
        return Constants.Permissions.ManageIntegrationId;
    }

    public bool ValidateSettings()
    {
        return true;
    }

    /// <summary>
    /// True when either mode is not None; for example SyncRevenueType None with
    /// IntendedSyncRevenueType Orders still requires an accounting category.
    /// </summary>
    public bool RequiresAccountingCategory()
    {
        return SyncRevenueType != MewsSyncRevenueTypes.None 
            || IntendedSyncRevenueType != MewsSyncRevenueTypes.None;
    }

    /// <summary>
    /// True only when one of the two properties is Orders; with both set to None neither this nor
    /// the accounting check requires a category.
    /// </summary>
    public bool RequiresSalesExportCategory()
    {
        return SyncRevenueType == MewsSyncRevenueTypes.Orders 
               || IntendedSyncRevenueType == MewsSyncRevenueTypes.Orders;
    }

    public bool RequiresLabourImportCategory() => false;

    public bool RequiresPMSCategory() => false;
}
