/*
 * Holds an API key and an optional discount id for Stammy. It is not outlet-level, needs the
 * ManageIntegration permission, requires no categories, and its validation methods always pass.
 * UpdateSettings merges incoming values without any checks, and CheckIsConsideredEqual compares
 * settings by API key alone.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings
{
    public class StammySettings : ISettings
    {
        public StammySettings(string apiKey, Guid? discountId)
        {
            this.ApiKey = apiKey;
            this.DiscountId = discountId;
        }

        public StammySettings()
        {
        }

        public string ApiKey { get; set; }

        public Guid? DiscountId { get; set; }

        public bool CheckIsConsideredEqual(ISettings settings)
        {
            if (!(settings is StammySettings otherSettings))
            {
                return false;
            }

            // Compares ApiKey ordinally and ignores DiscountId; two null keys compare equal.
            return (this.ApiKey == otherSettings.ApiKey);
        }

        public ISettings UpdateSettings(ISettings updateFrom)
        {
            // Other settings types are ignored, and this instance is returned unchanged.
            if (!(updateFrom is StammySettings fromSettings))
            {
                return this;
            }

            // A null incoming key keeps the stored one, while DiscountId is always replaced, so an
            // incoming null clears it. Example: stored key "k" with a discount, updated from null
            // and null, gives key "k" and no discount.
            this.ApiKey = fromSettings.ApiKey ?? this.ApiKey;
            this.DiscountId = fromSettings.DiscountId;
            return this;
        }

        public bool CheckIsOutletLevelIntegration()
        {
            return false;
        }

        public IntegrationTypes GetIntegrationType()
        {
            return IntegrationTypes.Stammy;
        }

        public Guid GetPermissionRequiredForUpdate()
        {
            return Constants.Permissions.ManageIntegrationId;
        }

        public bool RequiresAccountingCategory()
        {
            return false;
        }

        public bool RequiresSalesExportCategory()
        {
            return false;
        }

        public bool RequiresLabourImportCategory()
        {
            return false;
        }

        public bool ValidateSettings()
        {
            return true;
        }

        public bool ValidateNew()
        {
            return true;
        }
    }
}
