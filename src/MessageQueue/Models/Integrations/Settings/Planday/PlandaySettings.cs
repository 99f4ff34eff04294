/*
 * Settings for an integration: Token and AppId, flags for exporting revenue and importing labour
 * costs, an optional revenue unit id and department ids, and an access token paired with
 * AccessTokenBirthday.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Planday;

public class PlandaySettings
{
    public PlandaySettings(
        string token,
        string appId,
        bool exportRevenue,
        bool importLabourCosts,
        long? revenueUnitId,
        PlandayAccessToken accessToken,
        DateTime accessTokenBirthday,
        List<long> departmentIds)
    {
        Token = token;
        AppId = appId;
        ExportRevenue = exportRevenue;
        ImportLabourCosts = importLabourCosts;
        RevenueUnitId = revenueUnitId;
        AccessToken = accessToken;
        AccessTokenBirthday = accessTokenBirthday;
        DepartmentIds = departmentIds;
    }

    /// <summary>
    /// The parameterless constructor leaves the strings, AccessToken and DepartmentIds null, since
    /// the null-forgiving initializers store null.
    /// </summary>
    public PlandaySettings() { }

    public string Token { get; set; } = null!;
    public string AppId { get; set; } = null!;
    public bool ExportRevenue { get; set; }
    public bool ImportLabourCosts { get; set; }
    public long? RevenueUnitId { get; set; }
    /// <summary>
    /// Nullable here even though the constructor takes a non-null value, so readers must handle
    /// settings without a token.
    /// </summary>
    public PlandayAccessToken? AccessToken { get; set; }
    public DateTime AccessTokenBirthday { get; set; }
    public List<long>? DepartmentIds { get; set; }
}
