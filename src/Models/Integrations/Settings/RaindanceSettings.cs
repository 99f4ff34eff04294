/*
 * Holds the Raindance file fields and SFTP connection details for an outlet-level export that
 * always requires an accounting category. ValidateNew checks a new configuration against the rules
 * of its file version, 1.0 or 2.0, while ValidateSettings accepts anything. UpdateSettings
 * overwrites every field from another instance, except that a null incoming SFTP password keeps
 * the stored one. Two settings are equal when their RaindanceKey matches.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings;

public class RaindanceSettings : ISettings
{
    public RaindanceSettings(
        string raindanceKey, 
        string entryRow, 
        string fileMark, 
        string bookkeepingRow,
        string sftpUsername, 
        string sftpPassword, 
        string sftpHost, 
        int sftpPort, 
        string sftpFilePath,
        Version fileVersion,
        string verificationType,
        string koddel9)
    {
        RaindanceKey = raindanceKey;
        EntryRow = entryRow;
        FileMark = fileMark;
        BookkeepingRow = bookkeepingRow;
        SftpUsername = sftpUsername;
        SftpPassword = sftpPassword;
        SftpHost = sftpHost;
        SftpFilePath = sftpFilePath;
        SftpPort = sftpPort;
        FileVersion = fileVersion;
        VerificationType = verificationType;
        Koddel9 = koddel9;
    }

    public RaindanceSettings() { }

    public string RaindanceKey { get; set; }
    public string EntryRow { get; set; }
    public string FileMark { get; set; }
    public string BookkeepingRow { get; set; }
    public string SftpUsername { get; set; }
    public string SftpPassword { get; set; }
    public string SftpHost { get; set; }
    public int SftpPort { get; set; }
    public string SftpFilePath { get; set; }
    public Version FileVersion { get; set; }
    public string VerificationType { get; set; }
    public string Koddel9 { get; set; }

    /// <summary>
    /// Equality rests only on RaindanceKey, compared as an ordinal string; all other fields may
    /// differ.
    /// </summary>
    public bool CheckIsConsideredEqual(ISettings settings)
    {
        if (settings is not RaindanceSettings raindanceSettings)
            return false;
        
        return RaindanceKey == raindanceSettings.RaindanceKey;
    }

    public bool CheckIsOutletLevelIntegration()
    {
        return true;
    }
    
    public IntegrationTypes GetIntegrationType()
    {
        return IntegrationTypes.Raindance;
    }

    public Guid GetPermissionRequiredForUpdate()
    {
        return Constants.Permissions.ManageIntegrationId;
    }

    public bool RequiresAccountingCategory() => true;
    
    public bool RequiresLabourImportCategory() => false;

    public bool RequiresSalesExportCategory() => false;

    public bool RequiresPMSCategory() => false;

    public ISettings UpdateSettings(ISettings settings)
    {
        if (settings is not RaindanceSettings updatedSettings)
            return this;

        // Throws only when both the stored and the incoming SFTP passwords are null, empty or
        // whitespace.
        if(StringExtensions.IsNullEmptyOrWhiteSpace(SftpPassword) 
           && StringExtensions.IsNullEmptyOrWhiteSpace(updatedSettings.SftpPassword))
            throw new BadRequestException(IntegrationErrorCodes.IntegrationSettingInvalid, "Invalid SftpPassword");
        
        // A null incoming password keeps the stored one, so an update can leave it out; an empty
        // string still replaces it.
        SftpPassword = updatedSettings.SftpPassword ?? SftpPassword;
        RaindanceKey = updatedSettings.RaindanceKey;
        EntryRow = updatedSettings.EntryRow;
        BookkeepingRow = updatedSettings.BookkeepingRow;
        FileMark = updatedSettings.FileMark;
        SftpUsername = updatedSettings.SftpUsername;
        SftpHost = updatedSettings.SftpHost;
        SftpPort = updatedSettings.SftpPort;
        SftpFilePath = updatedSettings.SftpFilePath;
        FileVersion = updatedSettings.FileVersion;
        VerificationType = updatedSettings.VerificationType;
        Koddel9 = updatedSettings.Koddel9;

        return this;
    }

    /// <summary>
    /// FileVersion must be non-null here. Only major 1 or 2 with minor 0 is accepted: 2.0 runs the
    /// 2.0 rules, while 2.1 or 3.0 return false without checking any field.
    /// </summary>
    public bool ValidateNew()
    {
        switch (FileVersion.Major)
        {
            case 1:
                return FileVersion.Minor == 0 && ValidateV1_0();
            case 2:  
                return FileVersion.Minor == 0 && ValidateV2_0();
            default:
                return false;
        }
    }

    public bool ValidateSettings()
    {
        return true;
    }

    /// <summary>
    /// Version 1.0 rules: EntryRow and BookkeepingRow exactly one character, FileMark 1 to 30
    /// characters, and Koddel9 and VerificationType null or empty.
    /// </summary>
    private bool ValidateV1_0()
    {
        if (string.IsNullOrEmpty(EntryRow) || EntryRow.Length != 1)
            return false;
        if (string.IsNullOrEmpty(FileMark) || FileMark.Length > 30)
            return false;
        if (string.IsNullOrEmpty(BookkeepingRow) || BookkeepingRow.Length != 1)
            return false;
        if (!string.IsNullOrEmpty(Koddel9)) 
            return false;
        if (!string.IsNullOrEmpty(VerificationType))
            return false;

        return true;
    }

    /// <summary>
    /// Version 2.0 rules: EntryRow and BookkeepingRow one or two characters, FileMark 1 to 30,
    /// VerificationType optional but at most six characters; Koddel9 is not checked. For example
    /// EntryRow "12" passes here but fails under 1.0.
    /// </summary>
    private bool ValidateV2_0()
    {
        if(string.IsNullOrEmpty(EntryRow) || EntryRow.Length > 2)
            return false;
        if(string.IsNullOrEmpty(FileMark) || FileMark.Length > 30)
            return false;
        if(string.IsNullOrEmpty(BookkeepingRow) || BookkeepingRow.Length > 2)
            return false;
        if(!string.IsNullOrEmpty(VerificationType) && VerificationType.Length > 6)
            return false;
        
        return true;
    }
}
