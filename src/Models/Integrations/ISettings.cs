/*
 * Contract for integration settings: each implementation names its integration type, compares and
 * merges settings, validates, gives the update permission and reports which categories it needs;
 * the PMS category defaults to false.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations;

public interface ISettings
{
    IntegrationTypes GetIntegrationType();
    bool CheckIsConsideredEqual(ISettings settings);
    bool CheckIsOutletLevelIntegration();
    ISettings UpdateSettings(ISettings updateFrom);
    
    bool ValidateNew();

    Guid GetPermissionRequiredForUpdate();
    bool ValidateSettings();
    
    bool RequiresAccountingCategory();

    bool RequiresSalesExportCategory();

    bool RequiresLabourImportCategory();

    bool RequiresPMSCategory()
    {
        return false;
    }
}
