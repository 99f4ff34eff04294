/*
 * Holds client and access tokens, optional service and outlet ids, and two MewsSyncRevenueTypes
 * values for an integration. IntendedSyncRevenueType and SyncRevenueType are separate arguments
 * and properties, and nothing here keeps them equal.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings;
public class MewsSettings
{
    public MewsSettings(string clientToken, string accessToken, Guid? serviceId, Guid? mewsOutletId, MewsSyncRevenueTypes intendedSyncRevenueType, MewsSyncRevenueTypes syncRevenueType)
    {
        ClientToken = clientToken;
        AccessToken = accessToken;
        ServiceId = serviceId;
        MewsOutletId = mewsOutletId;
        IntendedSyncRevenueType = intendedSyncRevenueType;
        SyncRevenueType = syncRevenueType;
    }

    public MewsSettings()
    {

    }
    public string ClientToken { get; set; }
    public string AccessToken { get; set; }
    /// <summary>
    /// Both ids are nullable and stay null after the empty constructor.
    /// </summary>
    public Guid? ServiceId { get; set; }
    public Guid? MewsOutletId { get; set; }
    public MewsSyncRevenueTypes IntendedSyncRevenueType { get; set; }
    public MewsSyncRevenueTypes SyncRevenueType { get; set; }
}
