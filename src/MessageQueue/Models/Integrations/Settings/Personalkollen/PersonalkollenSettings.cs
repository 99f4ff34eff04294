/*
 * Holds company and workplace API secrets, a workplace id, flags for importing personnel cost and
 * exporting sales data, and an optional list of cost groups. The constructor takes every value
 * positionally.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Settings.Personalkollen;
public class PersonalkollenSettings
{
    public PersonalkollenSettings(string companyApiSecret, string workplaceApiSecret, string workplaceId, bool importPersonalCost, bool exportSalesData, List<PersonalkollenCostGroups> costGroups)
    {
        CompanyApiSecret = companyApiSecret;
        WorkplaceApiSecret = workplaceApiSecret;
        WorkplaceId = workplaceId;
        ImportPersonalCost = importPersonalCost;
        ExportSalesData = exportSalesData;
        CostGroups = costGroups;
    }

    public PersonalkollenSettings()
    {

    }

    public string CompanyApiSecret { get; set; }
    public string WorkplaceApiSecret { get; set; }
    public string WorkplaceId { get; set; }
    public bool ImportPersonalCost { get; set; }
    public bool ExportSalesData { get; set; }
    /// <summary>
    /// Nullable list: the empty constructor leaves it null, so code reading it must handle null as
    /// well as an empty list.
    /// </summary>
    public List<PersonalkollenCostGroups>? CostGroups { get; set; }
}
