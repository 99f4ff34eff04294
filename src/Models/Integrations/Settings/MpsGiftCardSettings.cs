/*
 * Holds the terminal id, selling and express flags and optional discount for the MPS gift card
 * integration at outlet level. UpdateSettings is the only method with logic: it merges another
 * instance into this one and rejects the update when neither side has a terminal id. The other
 * checks return constants, and RequiresPMSCategory comes from the interface default.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings;

public class MpsGiftCardSettings : ISettings
{
    public MpsGiftCardSettings(string mpsTerminalId, bool sellMpsGiftCards, 
        bool enableOnExpress, Guid? discountId)
    {
        MpsTerminalId = mpsTerminalId;
        SellMpsGiftCards = sellMpsGiftCards;
        EnableOnExpress = enableOnExpress;
        DiscountId = discountId;
    }

    public MpsGiftCardSettings() { }

    public string MpsTerminalId { get; set; }
    public bool SellMpsGiftCards { get; set; }
    public bool EnableOnExpress { get; set; }
    public Guid? DiscountId { get; set; }

    /// <summary>
    /// Any two MpsGiftCardSettings count as equal; no field is compared.
    /// </summary>
    public bool CheckIsConsideredEqual(ISettings settings)
    {
        if (settings is not MpsGiftCardSettings)
            return false;

        return true;
    }

    public bool CheckIsOutletLevelIntegration()
    {
        return true;
    }
    
    public IntegrationTypes GetIntegrationType()
    {
        return IntegrationTypes.MpsGiftCard;
    }

    public Guid GetPermissionRequiredForUpdate()
    {
        return Constants.Permissions.ManageIntegrationId;
    }

    public bool RequiresAccountingCategory() => false;
    
    public bool RequiresLabourImportCategory() => false;

    public bool RequiresSalesExportCategory() => false;

    public bool ValidateNew()
    {
        return true;
    }

    public bool ValidateSettings()
    {
        return true;
    }

    public ISettings UpdateSettings(ISettings settings)
    {
        if (settings is not MpsGiftCardSettings updatedSettings)
            return this;

        // Throws only when both the stored and the incoming terminal id are null, empty or
        // whitespace.
        if(StringExtensions.IsNullEmptyOrWhiteSpace(MpsTerminalId) 
           && StringExtensions.IsNullEmptyOrWhiteSpace(updatedSettings.MpsTerminalId))
            throw new BadRequestException(IntegrationErrorCodes.IntegrationSettingInvalid, "Invalid MpsTerminalId");
        
        // Only a null incoming id keeps the stored one: stored "T1" with null gives "T1", but with
        // "" gives "". DiscountId is overwritten even when the incoming value is null.
        MpsTerminalId = updatedSettings.MpsTerminalId ?? MpsTerminalId;
        SellMpsGiftCards = updatedSettings.SellMpsGiftCards;
        EnableOnExpress = updatedSettings.EnableOnExpress;
        DiscountId = updatedSettings.DiscountId;

        return this;
    }
}
